namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("LockDownDoorResponse", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class LockDownDoorResponse : XmlContract {
    /// <summary>
    /// Empty response; only its root element is expected.
    /// </summary>
    public LockDownDoorResponse() {
    }
}
