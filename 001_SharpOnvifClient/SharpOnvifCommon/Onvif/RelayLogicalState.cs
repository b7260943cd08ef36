using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RelayLogicalState in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum RelayLogicalState
    {
        active,
        inactive
    }
}
