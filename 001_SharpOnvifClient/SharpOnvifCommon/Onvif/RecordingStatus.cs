/*
 * Lists six recording states; lacking explicit values, they number 0 for Initiated through 5 for
 * Unknown.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingStatus in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum RecordingStatus
    {
        Initiated,
        Recording,
        Stopped,
        Removing,
        Removed,
        Unknown
    }
}
