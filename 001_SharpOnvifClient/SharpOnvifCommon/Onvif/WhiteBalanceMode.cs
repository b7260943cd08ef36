using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// WhiteBalanceMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum WhiteBalanceMode
    {
        AUTO,
        MANUAL
    }
}
