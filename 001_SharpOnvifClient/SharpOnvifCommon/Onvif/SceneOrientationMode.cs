using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SceneOrientationMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum SceneOrientationMode
    {
        MANUAL,
        AUTO
    }
}
