using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SearchState in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum SearchState
    {
        Queued,
        Searching,
        Completed,
        Unknown
    }
}
