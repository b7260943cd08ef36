/*
 * Lists the operations that can be applied to a PTZ preset tour, with Extended as a value beyond
 * Start, Stop and Pause.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourOperation in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum PTZPresetTourOperation
    {
        Start,
        Stop,
        Pause,
        Extended
    }
}
