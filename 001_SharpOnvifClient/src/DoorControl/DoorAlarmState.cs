/*
 * Lists the three door alarm states, declared without explicit values, so they number 0 to 2.
 */
using System.Xml.Serialization;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// DoorAlarmState in http://www.onvif.org/ver10/doorcontrol/wsdl.
    /// </summary>
    public enum DoorAlarmState
    {
        Normal,
        DoorForcedOpen,
        DoorOpenTooLong
    }
}
