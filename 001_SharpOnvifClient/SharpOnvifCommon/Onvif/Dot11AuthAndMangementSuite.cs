/*
 * Names the authentication and management suites; EnumXml converts each to and from element text.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot11AuthAndMangementSuite in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum Dot11AuthAndMangementSuite
    {
        None,
        Dot1X,
        PSK,
        Extended
    }
}
