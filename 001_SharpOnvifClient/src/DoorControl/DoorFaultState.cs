/*
 * Lists the three door fault states without explicit values, so Unknown is 0 and the default.
 */
using System.Xml.Serialization;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// DoorFaultState in http://www.onvif.org/ver10/doorcontrol/wsdl.
    /// </summary>
    public enum DoorFaultState
    {
        Unknown,
        NotInFault,
        FaultDetected
    }
}
