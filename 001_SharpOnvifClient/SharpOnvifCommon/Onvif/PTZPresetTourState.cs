/*
 * Lists four tour states. Idle is member zero, so it is the default value of any
 * PTZPresetTourState field that was never set.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourState in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum PTZPresetTourState
    {
        Idle,
        Touring,
        Paused,
        Extended
    }
}
