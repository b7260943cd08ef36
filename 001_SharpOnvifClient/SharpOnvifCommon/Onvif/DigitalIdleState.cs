using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DigitalIdleState in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum DigitalIdleState
    {
        closed,
        open
    }
}
