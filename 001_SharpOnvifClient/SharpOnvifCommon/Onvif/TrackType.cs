using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// TrackType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum TrackType
    {
        Video,
        Audio,
        Metadata,
        Extended
    }
}
