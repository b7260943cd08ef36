using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MoveStatus in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum MoveStatus
    {
        IDLE,
        MOVING,
        UNKNOWN
    }
}
