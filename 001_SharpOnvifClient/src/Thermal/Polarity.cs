using System.Xml.Serialization;

namespace SharpOnvifClient.Thermal
{
    /// <summary>
    /// Polarity in http://www.onvif.org/ver10/thermal/wsdl.
    /// </summary>
    public enum Polarity
    {
        WhiteHot,
        BlackHot
    }
}
