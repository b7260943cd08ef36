using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AutoFocusMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum AutoFocusMode
    {
        AUTO,
        MANUAL
    }
}
