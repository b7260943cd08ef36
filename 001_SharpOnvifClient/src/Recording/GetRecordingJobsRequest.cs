using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'GetRecordingJobsRequest'.
/// </summary>
[XmlRootAttribute(@"GetRecordingJobs", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class GetRecordingJobsRequest : XmlContract
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingJobsRequest()
    {
    }
}
