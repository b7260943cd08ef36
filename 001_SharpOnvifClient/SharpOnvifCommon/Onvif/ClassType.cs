using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ClassType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum ClassType
    {
        Animal,
        Face,
        Human,
        Vehical,
        Other
    }
}
