using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RelayIdleState in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum RelayIdleState
    {
        closed,
        open
    }
}
