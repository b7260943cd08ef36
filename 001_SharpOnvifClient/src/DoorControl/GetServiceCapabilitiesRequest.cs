namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("GetServiceCapabilities", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class GetServiceCapabilitiesRequest : XmlContract {
    /// <summary>
    /// The request carries no content; only the root element name in the door-control namespace is
    /// sent.
    /// </summary>
    public GetServiceCapabilitiesRequest() {
    }
}
