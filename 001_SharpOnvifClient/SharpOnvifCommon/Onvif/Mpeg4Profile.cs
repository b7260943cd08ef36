using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Mpeg4Profile in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum Mpeg4Profile
    {
        SP,
        ASP
    }
}
