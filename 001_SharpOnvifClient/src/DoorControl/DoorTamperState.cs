/*
 * Tamper states of a door; Unknown comes first and is the default.
 */
using System.Xml.Serialization;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// DoorTamperState in http://www.onvif.org/ver10/doorcontrol/wsdl.
    /// </summary>
    public enum DoorTamperState
    {
        Unknown,
        NotInTamper,
        TamperDetected
    }
}
