/*
 * Represents the SetHashingAlgorithm response, which carries no content.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetHashingAlgorithmResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetHashingAlgorithmResponse : XmlContract
    {
        public SetHashingAlgorithmResponse()
        {
        }
    }
}
