using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IPAddressFilterType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum IPAddressFilterType
    {
        Allow,
        Deny
    }
}
