namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("ModifyDoorResponse", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class ModifyDoorResponse : XmlContract {
    /// <summary>
    /// Empty response; the root element confirms the change.
    /// </summary>
    public ModifyDoorResponse() {
    }
}
