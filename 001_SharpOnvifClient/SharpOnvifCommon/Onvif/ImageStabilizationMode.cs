/*
 * The four image stabilization modes, parsed and written as element text through EnumXml.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImageStabilizationMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum ImageStabilizationMode
    {
        OFF,
        ON,
        AUTO,
        Extended
    }
}
