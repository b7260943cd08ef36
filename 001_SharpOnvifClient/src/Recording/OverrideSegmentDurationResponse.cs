using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'OverrideSegmentDurationResponse'.
/// </summary>
[XmlRootAttribute(@"OverrideSegmentDurationResponse", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class OverrideSegmentDurationResponse : XmlContract
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public OverrideSegmentDurationResponse()
    {
    }
}
