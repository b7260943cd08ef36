/*
 * Defines the request and response for creating a pull-point subscription in the ONVIF events
 * namespace, plus the subscription policy wrapper the request carries. Each class writes its named
 * elements in property Order and reads them back by matching the local name and namespace in a
 * switch. Any element whose name or namespace does not match, including a known name in the wrong
 * namespace, breaks out and is appended to anyField, which EndXmlRead hands to Trim. Nillable
 * elements marked nil are skipped, which leaves the field's prior value in place.
 */
using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events;

[XmlRootAttribute("CreatePullPointSubscription", Namespace = "http://www.onvif.org/ver10/events/wsdl")]

public class CreatePullPointSubscriptionRequest : XmlContract {

    private SharpOnvifCommon.Onvif.FilterType filterField;

    /// <summary>
    /// Kept as raw text rather than a parsed time. Reading copies the element text unchanged, and
    /// writing passes the string through as is.
    /// </summary>
    private string initialTerminationTimeField;

    private CreatePullPointSubscriptionSubscriptionPolicy subscriptionPolicyField;

    private XmlElement[] anyField;

    [XmlElementAttribute(Order=0)]
    public SharpOnvifCommon.Onvif.FilterType Filter {
        get {
            return this.filterField;
        }
        set {
            this.filterField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
    public string InitialTerminationTime {
        get {
            return this.initialTerminationTimeField;
        }
        set {
            this.initialTerminationTimeField = value;
        }
    }

    [XmlElementAttribute(Order=2)]
    public CreatePullPointSubscriptionSubscriptionPolicy SubscriptionPolicy {
        get {
            return this.subscriptionPolicyField;
        }
        set {
            this.subscriptionPolicyField = value;
        }
    }

    [XmlAnyElementAttribute(Order=3)]
    public XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public CreatePullPointSubscriptionRequest() {
    }

    public CreatePullPointSubscriptionRequest(
                SharpOnvifCommon.Onvif.FilterType filter,
                string initialTerminationTime,
                CreatePullPointSubscriptionSubscriptionPolicy subscriptionPolicy,
                XmlElement[] any) {
        this.filterField = filter;
        this.initialTerminationTimeField = initialTerminationTime;
        this.subscriptionPolicyField = subscriptionPolicy;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
            // Filter is written in the events namespace but carries the b-2 FilterType type name,
            // while SubscriptionPolicy gets no type information (null, null).
            writer.WriteElement("http://www.onvif.org/ver10/events/wsdl", "Filter", this.filterField, "http://docs.oasis-open.org/wsn/b-2", "FilterType");
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "InitialTerminationTime", this.initialTerminationTimeField);
            writer.WriteElement("http://www.onvif.org/ver10/events/wsdl", "SubscriptionPolicy", this.subscriptionPolicyField, null, null);
            writer.WriteAny(this.anyField);
        }

    protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "Filter":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl")) {
                        this.filterField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.FilterType());
                        return true;
                    }
                    break;
                case "InitialTerminationTime":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl")) {
                        // A nil InitialTerminationTime is skipped without touching the field, so
                        // on a fresh instance it stays null. A non-nil element stores its text.
                        if (reader.IsNil()) {
                            reader.Skip();
                            return true;
                        }
                        this.initialTerminationTimeField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "SubscriptionPolicy":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl")) {
                        this.subscriptionPolicyField = reader.ReadElementObject(() => new CreatePullPointSubscriptionSubscriptionPolicy());
                        return true;
                    }
                    break;
            }

            // Reached for unknown names and for known names in a namespace other than the events
            // one, so such elements survive as raw XML.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

    protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
}

[XmlRootAttribute("CreatePullPointSubscriptionResponse", Namespace = "http://www.onvif.org/ver10/events/wsdl")]

public class CreatePullPointSubscriptionResponse : XmlContract {

private SharpOnvifCommon.Onvif.EndpointReferenceType subscriptionReferenceField;

private System.DateTime currentTimeField;

/// <summary>
/// Declared IsNullable but held as a non-nullable DateTime. When reading a nil element on a fresh
/// instance, the field stays at default(DateTime).
/// </summary>
private System.DateTime terminationTimeField;

private XmlElement[] anyField;

[System.Xml.Serialization.XmlElementAttribute(Order=0)]
public SharpOnvifCommon.Onvif.EndpointReferenceType SubscriptionReference {
    get {
        return this.subscriptionReferenceField;
    }
    set {
        this.subscriptionReferenceField = value;
    }
}

[System.Xml.Serialization.XmlElementAttribute(Order=1)]
public System.DateTime CurrentTime {
    get {
        return this.currentTimeField;
    }
    set {
        this.currentTimeField = value;
    }
}

[System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
public System.DateTime TerminationTime {
    get {
        return this.terminationTimeField;
    }
    set {
        this.terminationTimeField = value;
    }
}

[System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
public XmlElement[] Any {
    get {
        return this.anyField;
    }
    set {
        this.anyField = value;
    }
}

    public CreatePullPointSubscriptionResponse() {
    }

    /// <summary>
    /// Assigns each argument directly; the any array is stored by reference, not copied.
    /// </summary>
    public CreatePullPointSubscriptionResponse(
                    SharpOnvifCommon.Onvif.EndpointReferenceType subscriptionReference,
                    System.DateTime currentTime,
                    System.DateTime terminationTime,
                    XmlElement[] any) {
        this.subscriptionReferenceField = subscriptionReference;
        this.currentTimeField = currentTime;
        this.terminationTimeField = terminationTime;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
            // SubscriptionReference lives in the events namespace, but CurrentTime and
            // TerminationTime are written in the b-2 namespace. ReadXmlElement expects the same
            // split, so moving either time into the events namespace would send it to anyField on
            // reading.
            writer.WriteElement("http://www.onvif.org/ver10/events/wsdl", "SubscriptionReference", this.subscriptionReferenceField, "http://www.w3.org/2005/08/addressing", "EndpointReferenceType");
            writer.WriteElementString("http://docs.oasis-open.org/wsn/b-2", "CurrentTime", writer.ToXml(this.currentTimeField));
            // Always written from the DateTime value via writer.ToXml. No path writes a nil
            // TerminationTime, even though reading accepts one.
            writer.WriteElementString("http://docs.oasis-open.org/wsn/b-2", "TerminationTime", writer.ToXml(this.terminationTimeField));
            writer.WriteAny(this.anyField);
        }

    protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "SubscriptionReference":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl")) {
                        this.subscriptionReferenceField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.EndpointReferenceType());
                        return true;
                    }
                    break;
                case "CurrentTime":
                    if ((reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2")) {
                        // CurrentTime has no nil check and goes straight through
                        // reader.ToDateTime.
                        this.currentTimeField = reader.ToDateTime(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "TerminationTime":
                    if ((reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2")) {
                        if (reader.IsNil()) {
                            reader.Skip();
                            return true;
                        }
                        this.terminationTimeField = reader.ToDateTime(reader.ReadElementText());
                        return true;
                    }
                    break;
            }

            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

    protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
}

/// <summary>
/// Holds only extension elements and sets no XmlRoot. The request writes it with no type name or
/// namespace, so its element name and namespace come from the SubscriptionPolicy call in the
/// request.
/// </summary>
public class CreatePullPointSubscriptionSubscriptionPolicy : XmlContract {

private XmlElement[] anyField;

[System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
public XmlElement[] Any {
    get {
        return this.anyField;
    }
    set {
        this.anyField = value;
    }
}

    protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }

    protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

    protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
}
