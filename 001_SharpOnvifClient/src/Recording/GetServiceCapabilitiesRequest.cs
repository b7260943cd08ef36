using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'GetServiceCapabilitiesRequest'.
/// </summary>
[XmlRootAttribute(@"GetServiceCapabilities", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class GetServiceCapabilitiesRequest : XmlContract
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public GetServiceCapabilitiesRequest()
    {
    }
}
