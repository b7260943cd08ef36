/*
 * Physical lock states; Unknown is first, so a default value is Unknown.
 */
using System.Xml.Serialization;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// LockPhysicalState in http://www.onvif.org/ver10/doorcontrol/wsdl.
    /// </summary>
    public enum LockPhysicalState
    {
        Unknown,
        Locked,
        Unlocked,
        Fault
    }
}
