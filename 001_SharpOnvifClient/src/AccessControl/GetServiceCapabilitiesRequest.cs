/*
 * Declares the empty GetServiceCapabilities request root, adding no fields or overrides to
 * XmlContract.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetServiceCapabilities", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetServiceCapabilitiesRequest : XmlContract
    {
    }
}
