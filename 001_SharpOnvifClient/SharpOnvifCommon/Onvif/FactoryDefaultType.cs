using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FactoryDefaultType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum FactoryDefaultType
    {
        Hard,
        Soft
    }
}
