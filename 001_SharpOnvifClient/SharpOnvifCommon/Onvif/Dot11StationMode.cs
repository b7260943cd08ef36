/*
 * Names the Dot11 station modes. XmlEnum makes XmlSerializer read and write AdHoc as "Ad-hoc".
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot11StationMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum Dot11StationMode
    {
        [XmlEnum("Ad-hoc")]
        AdHoc,
        Infrastructure,
        Extended
    }
}
