/*
 * Carries one event broker's settings as an XML contract whose hand-written reader and writer
 * mirror the serializer attributes on its properties. WriteXmlAttributes and WriteXmlContent emit
 * the wildcard attributes, then the named children in the order set by the Order values 0 to 10,
 * with extra elements last. Reading runs the other way: each attribute and child element arrives
 * through ReadXmlAttribute or ReadXmlElement. Matches fill the fields, and everything else is
 * appended to the two wildcard arrays, which EndXmlRead then passes to the reader's Trim. QoS is
 * the only value guarded by a separate specified flag, which both the writer and the reader
 * consult.
 */
namespace SharpOnvifClient.Events
{
    using SharpOnvifCommon.Onvif;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl")]
    public class EventBrokerConfig : SharpOnvifCommon.Xml.XmlContract
    {
        
        private string addressField;
        
        private string topicPrefixField;
        
        private string userNameField;
        
        private string passwordField;
        
        private string certificateIDField;
        
        private SharpOnvifCommon.Onvif.FilterType publishFilterField;
        
        /// <summary>
        /// An int defaults to 0, so this field alone cannot tell an unset QoS from a real 0; the
        /// flag below decides whether it goes on the wire.
        /// </summary>
        private int qoSField;
        
        /// <summary>
        /// Set through QoSSpecified or by reading a QoS element; while it is false, WriteXmlContent
        /// leaves QoS out whatever qoSField holds.
        /// </summary>
        private bool qoSFieldSpecified;
        
        private string statusField;
        
        private string certPathValidationPolicyIDField;
        
        private SharpOnvifCommon.Onvif.FilterType metadataFilterField;
        
        /// <summary>
        /// Receives every child element that ReadXmlElement does not match by both name and
        /// namespace; it is written back after MetadataFilter.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        /// <summary>
        /// Receives every attribute read, since this type declares no named attributes.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="anyURI")]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TopicPrefix {
            get {
                return this.topicPrefixField;
            }
            set {
                this.topicPrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4, DataType="token")]
        public string CertificateID {
            get {
                return this.certificateIDField;
            }
            set {
                this.certificateIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public SharpOnvifCommon.Onvif.FilterType PublishFilter {
            get {
                return this.publishFilterField;
            }
            set {
                this.publishFilterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int QoS {
            get {
                return this.qoSField;
            }
            set {
                this.qoSField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself off the wire; callers must set it with QoS, e.g. QoS = 1
        /// with QoSSpecified left false writes no QoS element at all.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QoSSpecified {
            get {
                return this.qoSFieldSpecified;
            }
            set {
                this.qoSFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CertPathValidationPolicyID {
            get {
                return this.certPathValidationPolicyIDField;
            }
            set {
                this.certPathValidationPolicyIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public SharpOnvifCommon.Onvif.FilterType MetadataFilter {
            get {
                return this.metadataFilterField;
            }
            set {
                this.metadataFilterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=10)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        /// <summary>
        /// These report the type name and namespace to the base contract; the namespace matches the
        /// XmlTypeAttribute on the class.
        /// </summary>
        protected override string XmlTypeName => "EventBrokerConfig";
        protected override string? XmlTypeNamespace => "http://www.onvif.org/ver10/events/wsdl";

        /// <summary>
        /// Only wildcard attributes exist here, so nothing else is written as an attribute.
        /// </summary>
        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// The write order must stay in step with the Order values on the properties, from Address
        /// at 0 to Any at 10; changing one side alone makes the output differ from what the
        /// attributes describe.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "Address", this.addressField);
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "TopicPrefix", this.topicPrefixField);
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "UserName", this.userNameField);
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "Password", this.passwordField);
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "CertificateID", this.certificateIDField);
            // The element is in the ONVIF events namespace, but its type, FilterType, is named in
            // the b-2 notification namespace, so the two name pairs are passed separately.
            writer.WriteElement("http://www.onvif.org/ver10/events/wsdl", "PublishFilter", this.publishFilterField, "http://docs.oasis-open.org/wsn/b-2", "FilterType");
            // The flag keeps an unset 0 off the wire; when it is set, the writer's ToXml turns the
            // int into element text.
            if (this.qoSFieldSpecified) {
                writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "QoS", writer.ToXml(this.qoSField));
            }
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "Status", this.statusField);
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "CertPathValidationPolicyID", this.certPathValidationPolicyIDField);
            writer.WriteElement("http://www.onvif.org/ver10/events/wsdl", "MetadataFilter", this.metadataFilterField, "http://docs.oasis-open.org/wsn/b-2", "FilterType");
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Every attribute, known or not, is read through ReadAnyAttribute and appended; returning
        /// true marks it as consumed.
        /// </summary>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// A child matches only on both local name and namespace. A known name in another namespace
        /// hits break and falls to the wildcard path below, e.g. a Status from a foreign namespace
        /// lands in Any and leaves Status null.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            switch (reader.LocalName) {
                // Single-valued fields keep the last element read, so a second Address overwrites
                // the first.
                case "Address": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.addressField = reader.ReadElementText(); return true; } break;
                case "TopicPrefix": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.topicPrefixField = reader.ReadElementText(); return true; } break;
                case "UserName": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.userNameField = reader.ReadElementText(); return true; } break;
                case "Password": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.passwordField = reader.ReadElementText(); return true; } break;
                case "CertificateID": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.certificateIDField = reader.ReadElementText(); return true; } break;
                case "PublishFilter": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.publishFilterField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.FilterType()); return true; } break;
                // Reading QoS sets the flag, so a value read in is written back out on the next
                // write, even when it is 0.
                case "QoS": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.qoSField = reader.ToInt32(reader.ReadElementText()); this.qoSFieldSpecified = true; return true; } break;
                case "Status": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.statusField = reader.ReadElementText(); return true; } break;
                case "CertPathValidationPolicyID": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.certPathValidationPolicyIDField = reader.ReadElementText(); return true; } break;
                case "MetadataFilter": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.metadataFilterField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.FilterType()); return true; } break;
            }
            // Every unmatched child reaches this line, so the method always returns true and never
            // rejects a child.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Append grows the two wildcard arrays one item at a time during reading, and each array
        /// is passed to Trim here.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
