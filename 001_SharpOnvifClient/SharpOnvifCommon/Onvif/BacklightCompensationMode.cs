using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// BacklightCompensationMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum BacklightCompensationMode
    {
        OFF,
        ON
    }
}
