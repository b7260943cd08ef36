namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("LockOpenDoorResponse", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class LockOpenDoorResponse : XmlContract {
    /// <summary>
    /// Empty response; the root element is the reply to the lock-open request.
    /// </summary>
    public LockOpenDoorResponse() {
    }
}
