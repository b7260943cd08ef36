/*
 * Lists the states carried in ReceiverStateInformation's State element, with Unknown as the last
 * member.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ReceiverState in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum ReceiverState
    {
        NotConnected,
        Connecting,
        Connected,
        Unknown
    }
}
