/*
 * Physical door states; Unknown is first, so it is the default value.
 */
using System.Xml.Serialization;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// DoorPhysicalState in http://www.onvif.org/ver10/doorcontrol/wsdl.
    /// </summary>
    public enum DoorPhysicalState
    {
        Unknown,
        Open,
        Closed,
        Fault
    }
}
