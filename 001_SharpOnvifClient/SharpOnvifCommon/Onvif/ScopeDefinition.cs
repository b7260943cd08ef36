using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ScopeDefinition in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum ScopeDefinition
    {
        Fixed,
        Configurable
    }
}
