using System.Xml.Serialization;

namespace SharpOnvifClient.Provisioning
{
    /// <summary>
    /// TiltDirection in http://www.onvif.org/ver10/provisioning/wsdl.
    /// </summary>
    public enum TiltDirection
    {
        Up,
        Down
    }
}
