/*
 * Defines the request that names an event broker by address for deletion, and its empty response.
 * The request writes and reads a single Address element in the ONVIF events namespace. Unlike the
 * other messages here, it keeps no extension elements, so ReadXmlElement returns false for
 * anything else.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events;

[XmlRootAttribute("DeleteEventBroker", Namespace = "http://www.onvif.org/ver10/events/wsdl")]

public class DeleteEventBrokerRequest : XmlContract {

    private string addressField;

    [System.Xml.Serialization.XmlElementAttribute(DataType = "anyURI", Order = 0)]
    public string Address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }

    public DeleteEventBrokerRequest() {
    }

    public DeleteEventBrokerRequest(
                    string address) {
        this.addressField = address;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "Address", this.addressField);
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        if ((reader.LocalName == "Address") && (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl")) {
            this.addressField = reader.ReadElementText();
            return true;
        }
        // Any element other than Address in the events namespace is not stored anywhere, since
        // this class has no Any field.
        return false;
    }
}

/// <summary>
/// Has no fields or overrides; it only names the response root element.
/// </summary>
[XmlRootAttribute("DeleteEventBrokerResponse", Namespace = "http://www.onvif.org/ver10/events/wsdl")]

public class DeleteEventBrokerResponse : XmlContract {


}
