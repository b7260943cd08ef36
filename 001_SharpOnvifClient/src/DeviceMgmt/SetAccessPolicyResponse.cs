/*
 * Empty reply contract for SetAccessPolicy; it declares no members, so it carries no content.
 */
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetAccessPolicyResponse", Namespace="http://www.onvif.org/ver10/device/wsdl")]
    public class SetAccessPolicyResponse: SharpOnvifCommon.Xml.XmlContract
    {
    }
}
