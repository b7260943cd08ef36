/*
 * Lists the Dot11 security modes. None of the members has an XmlEnum attribute, so XmlSerializer
 * spells each one as its member name.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot11SecurityMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum Dot11SecurityMode
    {
        None,
        WEP,
        PSK,
        Dot1X,
        Extended
    }
}
