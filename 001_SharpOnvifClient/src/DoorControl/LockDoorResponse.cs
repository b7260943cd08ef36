namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("LockDoorResponse", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class LockDoorResponse : XmlContract {
    /// <summary>
    /// The response has no body; its root element alone confirms the lock.
    /// </summary>
    public LockDoorResponse() {
    }
}
