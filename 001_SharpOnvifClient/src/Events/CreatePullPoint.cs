/*
 * Defines the request and response messages for creating a pull point under the WS-Notification
 * b-2 namespace. The request carries only arbitrary extension elements, written by WriteAny and
 * rebuilt element by element through Append, then Trim. The response places a PullPoint endpoint
 * reference ahead of the extensions. Its ReadXmlElement takes PullPoint only when both the local
 * name and the namespace match, and sends everything else to anyField.
 */
using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events;

[XmlRootAttribute("CreatePullPoint", Namespace = "http://docs.oasis-open.org/wsn/b-2")]

public class CreatePullPointRequest : XmlContract {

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

    public CreatePullPointRequest() {
    }

    public CreatePullPointRequest(
                XmlElement[] any) {
        // Stores the caller's array itself rather than a copy, so later changes to that array show
        // up when the request is written.
        this.anyField = any;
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

[XmlRootAttribute("CreatePullPointResponse", Namespace = "http://docs.oasis-open.org/wsn/b-2")]

public class CreatePullPointResponse : XmlContract {

private SharpOnvifCommon.Onvif.EndpointReferenceType pullPointField;

private  XmlElement[] anyField;

[System.Xml.Serialization.XmlElementAttribute(Order=0)]
public  SharpOnvifCommon.Onvif.EndpointReferenceType PullPoint {
    get {
        return this.pullPointField;
    }
    set {
        this.pullPointField = value;
    }
}

[System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
public XmlElement[] Any {
    get {
        return this.anyField;
    }
    set {
        this.anyField = value;
    }
}

    public CreatePullPointResponse() {
    }

    public CreatePullPointResponse(
                    SharpOnvifCommon.Onvif.EndpointReferenceType pullPoint,
                    XmlElement[] any) {
        this.pullPointField = pullPoint;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
            // Writes PullPoint in the b-2 namespace but types it as EndpointReferenceType from the
            // WS-Addressing namespace. It comes before the extensions, matching the Order values
            // on the properties.
            writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "PullPoint", this.pullPointField, "http://www.w3.org/2005/08/addressing", "EndpointReferenceType");
            writer.WriteAny(this.anyField);
        }

    protected override bool ReadXmlElement(IXmlReader reader) {
            // A PullPoint element in any other namespace is not taken as the endpoint; it is
            // appended to anyField like any extension.
            if ((reader.LocalName == "PullPoint") && (reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2")) {
                this.pullPointField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.EndpointReferenceType());
                return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

    protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
}
