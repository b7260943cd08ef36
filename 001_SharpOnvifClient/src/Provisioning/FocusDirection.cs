using System.Xml.Serialization;

namespace SharpOnvifClient.Provisioning
{
    /// <summary>
    /// FocusDirection in http://www.onvif.org/ver10/provisioning/wsdl.
    /// </summary>
    public enum FocusDirection
    {
        Near,
        Far,
        Auto
    }
}
