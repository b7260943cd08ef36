/*
 * Ranks Dot11 signal strength from None to VeryGood, with Extended last. XmlEnum gives the
 * two-word members their spaced spelling for XmlSerializer.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot11SignalStrength in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum Dot11SignalStrength
    {
        None,
        [XmlEnum("Very Bad")]
        VeryBad,
        Bad,
        Good,
        [XmlEnum("Very Good")]
        VeryGood,
        Extended
    }
}
