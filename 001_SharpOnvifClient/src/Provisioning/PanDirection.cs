using System.Xml.Serialization;

namespace SharpOnvifClient.Provisioning
{
    /// <summary>
    /// PanDirection in http://www.onvif.org/ver10/provisioning/wsdl.
    /// </summary>
    public enum PanDirection
    {
        Left,
        Right
    }
}
