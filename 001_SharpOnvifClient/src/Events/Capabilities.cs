/*
 * Carries the event service capability flags and limits as XML attributes, plus any unrecognized
 * child elements and attributes, and converts them to and from XML through the IXmlWriter and
 * IXmlReader overrides. Each optional boolean or integer value has a paired Specified flag.
 * WriteXmlAttributes emits an attribute only when its flag is true, and ReadXmlAttribute sets the
 * flag to true whenever it parses that attribute. Unmatched attributes land in anyAttrField and
 * every child element lands in anyField, both grown through Append, and EndXmlRead passes both
 * arrays to Trim. Unlike the request and response classes nearby, it also overrides the XML type
 * name and namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events;

[XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/events/wsdl")]

public class Capabilities : XmlContract {

    /// <summary>
    /// Holds every child element. ReadXmlElement appends each one here because the type declares no
    /// named elements.
    /// </summary>
    private XmlElement[] anyField;

    /// <summary>
    /// Paired with the Specified field below, and the value alone is never written. Setting the
    /// property without also setting WSSubscriptionPolicySupportSpecified to true leaves the
    /// attribute out of the output; the same holds for every other flagged value in this class.
    /// </summary>
    private bool wSSubscriptionPolicySupportField;

    private bool wSSubscriptionPolicySupportFieldSpecified;

    private bool wSPausableSubscriptionManagerInterfaceSupportField;

    private bool wSPausableSubscriptionManagerInterfaceSupportFieldSpecified;

    /// <summary>
    /// The integer limit is written through writer.ToXml and parsed with reader.ToInt32. Its
    /// default of 0 cannot be told apart from an absent attribute unless the Specified flag is
    /// checked.
    /// </summary>
    private int maxNotificationProducersField;

    private bool maxNotificationProducersFieldSpecified;

    private int maxPullPointsField;

    private bool maxPullPointsFieldSpecified;

    private bool persistentNotificationStorageField;

    private bool persistentNotificationStorageFieldSpecified;

    /// <summary>
    /// The only optional attribute without a Specified partner. WriteXmlAttributes passes it to the
    /// writer on every call, whatever its value.
    /// </summary>
    private string eventBrokerProtocolsField;

    private int maxEventBrokersField;

    private bool maxEventBrokersFieldSpecified;

    private bool metadataOverMQTTField;

    private bool metadataOverMQTTFieldSpecified;

    private bool wSPullPointSupportField;

    private bool wSPullPointSupportFieldSpecified;

    /// <summary>
    /// Collects attributes that no case in ReadXmlAttribute claims, including known names that
    /// carry a namespace.
    /// </summary>
    private XmlAttribute[] anyAttrField;

    /// <summary>
    /// Order 0 is the only element slot, so all child content maps here.
    /// </summary>
    [XmlAnyElementAttribute(Order = 0)]
    public XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }


    [XmlAttributeAttribute()]
    public bool WSSubscriptionPolicySupport {
        get {
            return this.wSSubscriptionPolicySupportField;
        }
        set {
            this.wSSubscriptionPolicySupportField = value;
        }
    }

    /// <summary>
    /// XmlIgnore keeps this out of XmlSerializer output. It only gates whether WriteXmlAttributes
    /// emits the attribute and records whether reading found it.
    /// </summary>
    [XmlIgnoreAttribute()]
    public bool WSSubscriptionPolicySupportSpecified {
        get {
            return this.wSSubscriptionPolicySupportFieldSpecified;
        }
        set {
            this.wSSubscriptionPolicySupportFieldSpecified = value;
        }
    }

    [XmlAttributeAttribute()]
    public bool WSPausableSubscriptionManagerInterfaceSupport {
        get {
            return this.wSPausableSubscriptionManagerInterfaceSupportField;
        }
        set {
            this.wSPausableSubscriptionManagerInterfaceSupportField = value;
        }
    }

    [XmlIgnoreAttribute()]
    public bool WSPausableSubscriptionManagerInterfaceSupportSpecified {
        get {
            return this.wSPausableSubscriptionManagerInterfaceSupportFieldSpecified;
        }
        set {
            this.wSPausableSubscriptionManagerInterfaceSupportFieldSpecified = value;
        }
    }

    [XmlAttributeAttribute()]
    public int MaxNotificationProducers {
        get {
            return this.maxNotificationProducersField;
        }
        set {
            this.maxNotificationProducersField = value;
        }
    }

    [XmlIgnoreAttribute()]
    public bool MaxNotificationProducersSpecified {
        get {
            return this.maxNotificationProducersFieldSpecified;
        }
        set {
            this.maxNotificationProducersFieldSpecified = value;
        }
    }

    [XmlAttributeAttribute()]
    public int MaxPullPoints {
        get {
            return this.maxPullPointsField;
        }
        set {
            this.maxPullPointsField = value;
        }
    }

    [XmlIgnoreAttribute()]
    public bool MaxPullPointsSpecified {
        get {
            return this.maxPullPointsFieldSpecified;
        }
        set {
            this.maxPullPointsFieldSpecified = value;
        }
    }

    [XmlAttributeAttribute()]
    public bool PersistentNotificationStorage {
        get {
            return this.persistentNotificationStorageField;
        }
        set {
            this.persistentNotificationStorageField = value;
        }
    }

    [XmlIgnoreAttribute()]
    public bool PersistentNotificationStorageSpecified {
        get {
            return this.persistentNotificationStorageFieldSpecified;
        }
        set {
            this.persistentNotificationStorageFieldSpecified = value;
        }
    }

    [XmlAttributeAttribute()]
    public string EventBrokerProtocols {
        get {
            return this.eventBrokerProtocolsField;
        }
        set {
            this.eventBrokerProtocolsField = value;
        }
    }

    [XmlAttributeAttribute()]
    public int MaxEventBrokers {
        get {
            return this.maxEventBrokersField;
        }
        set {
            this.maxEventBrokersField = value;
        }
    }

    [XmlIgnoreAttribute()]
    public bool MaxEventBrokersSpecified {
        get {
            return this.maxEventBrokersFieldSpecified;
        }
        set {
            this.maxEventBrokersFieldSpecified = value;
        }
    }

    [XmlAttributeAttribute()]
    public bool MetadataOverMQTT {
        get {
            return this.metadataOverMQTTField;
        }
        set {
            this.metadataOverMQTTField = value;
        }
    }

    [XmlIgnoreAttribute()]
    public bool MetadataOverMQTTSpecified {
        get {
            return this.metadataOverMQTTFieldSpecified;
        }
        set {
            this.metadataOverMQTTFieldSpecified = value;
        }
    }

    [XmlAttributeAttribute()]
    public bool WSPullPointSupport {
        get {
            return this.wSPullPointSupportField;
        }
        set {
            this.wSPullPointSupportField = value;
        }
    }

    [XmlIgnoreAttribute()]
    public bool WSPullPointSupportSpecified {
        get {
            return this.wSPullPointSupportFieldSpecified;
        }
        set {
            this.wSPullPointSupportFieldSpecified = value;
        }
    }

    /// <summary>
    /// Written after all named attributes, so extension attributes follow the known ones in the
    /// output.
    /// </summary>
    [XmlAnyAttributeAttribute()]
    public XmlAttribute[] AnyAttr {
        get {
            return this.anyAttrField;
        }
        set {
            this.anyAttrField = value;
        }
    }
    /// <summary>
    /// Supplies the type name to the base class; the request and response classes in these files do
    /// not override it.
    /// </summary>
    protected override string XmlTypeName {
        get { return "Capabilities"; }
    }

    protected override string XmlTypeNamespace {
        get { return "http://www.onvif.org/ver10/events/wsdl"; }
    }

    /// <summary>
    /// Emits attributes in a fixed order, skipping each flagged value whose Specified flag is
    /// false. For example, MaxPullPoints = 8 with MaxPullPointsSpecified = false writes nothing for
    /// it, while the same value with the flag true writes MaxPullPoints through writer.ToXml.
    /// </summary>
    protected override void WriteXmlAttributes(IXmlWriter writer) {
            if (this.wSSubscriptionPolicySupportFieldSpecified) {
                writer.WriteAttributeString(null, "WSSubscriptionPolicySupport", writer.ToXml(this.wSSubscriptionPolicySupportField));
            }
            if (this.wSPausableSubscriptionManagerInterfaceSupportFieldSpecified) {
                writer.WriteAttributeString(null, "WSPausableSubscriptionManagerInterfaceSupport", writer.ToXml(this.wSPausableSubscriptionManagerInterfaceSupportField));
            }
            if (this.maxNotificationProducersFieldSpecified) {
                writer.WriteAttributeString(null, "MaxNotificationProducers", writer.ToXml(this.maxNotificationProducersField));
            }
            if (this.maxPullPointsFieldSpecified) {
                writer.WriteAttributeString(null, "MaxPullPoints", writer.ToXml(this.maxPullPointsField));
            }
            if (this.persistentNotificationStorageFieldSpecified) {
                writer.WriteAttributeString(null, "PersistentNotificationStorage", writer.ToXml(this.persistentNotificationStorageField));
            }
            // Not wrapped in a flag check, unlike its neighbours, so it is handed to the writer
            // even when the field is null.
            writer.WriteAttributeString(null, "EventBrokerProtocols", this.eventBrokerProtocolsField);
            if (this.maxEventBrokersFieldSpecified) {
                writer.WriteAttributeString(null, "MaxEventBrokers", writer.ToXml(this.maxEventBrokersField));
            }
            if (this.metadataOverMQTTFieldSpecified) {
                writer.WriteAttributeString(null, "MetadataOverMQTT", writer.ToXml(this.metadataOverMQTTField));
            }
            if (this.wSPullPointSupportFieldSpecified) {
                writer.WriteAttributeString(null, "WSPullPointSupport", writer.ToXml(this.wSPullPointSupportField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

    /// <summary>
    /// The only child content is the extension elements, because all capability data travels in
    /// attributes.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }

    /// <summary>
    /// Matches known attribute names only when the attribute has no namespace. For example, an
    /// unqualified MaxPullPoints="10" sets maxPullPointsField to 10 and its Specified flag to true.
    /// The same local name under a namespace prefix breaks out of the switch and is kept in
    /// anyAttrField instead.
    /// </summary>
    protected override bool ReadXmlAttribute(IXmlReader reader) {
            switch (reader.LocalName) {
                case "WSSubscriptionPolicySupport":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.wSSubscriptionPolicySupportField = reader.ToBoolean(reader.AttributeValue);
                        this.wSSubscriptionPolicySupportFieldSpecified = true;
                        return true;
                    }
                    break;
                case "WSPausableSubscriptionManagerInterfaceSupport":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.wSPausableSubscriptionManagerInterfaceSupportField = reader.ToBoolean(reader.AttributeValue);
                        this.wSPausableSubscriptionManagerInterfaceSupportFieldSpecified = true;
                        return true;
                    }
                    break;
                case "MaxNotificationProducers":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.maxNotificationProducersField = reader.ToInt32(reader.AttributeValue);
                        this.maxNotificationProducersFieldSpecified = true;
                        return true;
                    }
                    break;
                case "MaxPullPoints":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.maxPullPointsField = reader.ToInt32(reader.AttributeValue);
                        this.maxPullPointsFieldSpecified = true;
                        return true;
                    }
                    break;
                case "PersistentNotificationStorage":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.persistentNotificationStorageField = reader.ToBoolean(reader.AttributeValue);
                        this.persistentNotificationStorageFieldSpecified = true;
                        return true;
                    }
                    break;
                case "EventBrokerProtocols":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        // Stores the raw attribute text without conversion, and sets no flag
                        // because this attribute has none.
                        this.eventBrokerProtocolsField = reader.AttributeValue;
                        return true;
                    }
                    break;
                case "MaxEventBrokers":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.maxEventBrokersField = reader.ToInt32(reader.AttributeValue);
                        this.maxEventBrokersFieldSpecified = true;
                        return true;
                    }
                    break;
                case "MetadataOverMQTT":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.metadataOverMQTTField = reader.ToBoolean(reader.AttributeValue);
                        this.metadataOverMQTTFieldSpecified = true;
                        return true;
                    }
                    break;
                case "WSPullPointSupport":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.wSPullPointSupportField = reader.ToBoolean(reader.AttributeValue);
                        this.wSPullPointSupportFieldSpecified = true;
                        return true;
                    }
                    break;                
            }

            // Reached for unknown names and for namespaced known names. This path also returns
            // true, so the override returns true for every attribute it sees.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

    /// <summary>
    /// Every child element is kept as raw XML, since the type has no typed elements.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

    /// <summary>
    /// Passes both collected arrays by ref to Trim, the attributes as well as the elements.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
}
