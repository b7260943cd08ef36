namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("SetDoorResponse", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class SetDoorResponse : XmlContract {
    /// <summary>
    /// Empty response; the root element confirms the set.
    /// </summary>
    public SetDoorResponse() {
    }
}
