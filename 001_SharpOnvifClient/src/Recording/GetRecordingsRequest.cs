using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'GetRecordingsRequest'.
/// </summary>
[XmlRootAttribute(@"GetRecordings", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class GetRecordingsRequest : XmlContract
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingsRequest()
    {
    }
}
