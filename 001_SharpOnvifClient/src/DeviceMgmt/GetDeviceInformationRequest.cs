/*
 * Carries the GetDeviceInformation request, which declares no fields, so only its XmlRoot name and
 * namespace identify it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetDeviceInformation", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDeviceInformationRequest : XmlContract
    {
        public GetDeviceInformationRequest()
        {
        }
    }
}
