/*
 * Defines the request and response for destroying a pull point in the b-2 namespace, both made
 * only of extension elements. Each writes its anyField through WriteAny. When reading, each
 * appends every child element to that array regardless of name, then hands the array to Trim.
 */
using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events;

[XmlRootAttribute("DestroyPullPoint", Namespace = "http://docs.oasis-open.org/wsn/b-2")]

public class DestroyPullPointRequest : XmlContract {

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

    public DestroyPullPointRequest() {
    }

    /// <summary>
    /// Stores the caller's array itself, so later changes to that array show up when the request is
    /// written.
    /// </summary>
    public DestroyPullPointRequest(
                XmlElement[] any) {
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

[XmlRootAttribute("DestroyPullPointResponse", Namespace = "http://docs.oasis-open.org/wsn/b-2")]

public class DestroyPullPointResponse : XmlContract {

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

    public DestroyPullPointResponse() {
    }

    public DestroyPullPointResponse(
                XmlElement[] any) {
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }

    /// <summary>
    /// With an empty response body this is never called, so anyField keeps whatever the constructor
    /// set before EndXmlRead passes it to Trim.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

    protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
}
