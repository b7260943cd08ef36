/*
 * Enumerates capability categories: All plus six specific groups, with no XmlEnum attributes
 * renaming any member.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// CapabilityCategory in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum CapabilityCategory
    {
        All,
        Analytics,
        Device,
        Events,
        Imaging,
        Media,
        PTZ
    }
}
