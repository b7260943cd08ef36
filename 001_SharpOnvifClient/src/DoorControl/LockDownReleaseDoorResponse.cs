namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("LockDownReleaseDoorResponse", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class LockDownReleaseDoorResponse : XmlContract {
    /// <summary>
    /// Empty response; the root element is the reply to the release request.
    /// </summary>
    public LockDownReleaseDoorResponse() {
    }
}
