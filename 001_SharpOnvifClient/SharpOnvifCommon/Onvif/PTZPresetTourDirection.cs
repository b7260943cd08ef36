/*
 * Lists the directions a PTZ preset tour can run, with Extended as a further value beyond Forward
 * and Backward.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourDirection in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum PTZPresetTourDirection
    {
        Forward,
        Backward,
        Extended
    }
}
