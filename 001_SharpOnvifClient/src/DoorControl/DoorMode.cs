/*
 * Door modes as enum members; Unknown is first, so a default DoorMode value equals Unknown.
 */
using System.Xml.Serialization;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// DoorMode in http://www.onvif.org/ver10/doorcontrol/wsdl.
    /// </summary>
    public enum DoorMode
    {
        Unknown,
        Locked,
        Unlocked,
        Accessed,
        Blocked,
        LockedDown,
        LockedOpen,
        DoubleLocked
    }
}
