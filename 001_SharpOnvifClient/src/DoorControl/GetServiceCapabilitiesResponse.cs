/*
 * Wraps one ServiceCapabilities object as the single Capabilities element of a doorcontrol
 * GetServiceCapabilitiesResponse message. It writes that element out and reads it back, matching
 * it by element name and namespace.
 */
namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class GetServiceCapabilitiesResponse : XmlContract {
    
    private ServiceCapabilities capabilitiesField;
    
    [System.Xml.Serialization.XmlElement(Order=0)]
    public ServiceCapabilities Capabilities {
        get {
            return this.capabilitiesField;
        }
        set {
            this.capabilitiesField = value;
        }
    }


    public GetServiceCapabilitiesResponse() {
    }

    public GetServiceCapabilitiesResponse(ServiceCapabilities capabilities) {
        this.capabilitiesField = capabilities;
    }

    #region XmlContract Members

    protected override void WriteXmlContent(IXmlWriter writer) {
        // The element is named Capabilities, and the trailing namespace and name pair matches what
        // ServiceCapabilities returns from XmlTypeNamespace and XmlTypeName.
        writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "ServiceCapabilities");
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        if (((reader.LocalName == "Capabilities") 
                    && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))) {
            // The field holds one value, not a list, so a second Capabilities element replaces the
            // object read before it.
            this.capabilitiesField = ((ServiceCapabilities)(reader.ReadElementObject<ServiceCapabilities>(() => new ServiceCapabilities())));
            return true;
        }
        return false;
    }

    #endregion
}
