using System.Xml.Serialization;

namespace SharpOnvifClient.Provisioning
{
    /// <summary>
    /// ZoomDirection in http://www.onvif.org/ver10/provisioning/wsdl.
    /// </summary>
    public enum ZoomDirection
    {
        Wide,
        Telephoto
    }
}
