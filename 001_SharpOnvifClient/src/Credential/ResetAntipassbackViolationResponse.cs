/*
 * Response to ResetAntipassbackViolation; it carries no elements of its own under its root.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("ResetAntipassbackViolationResponse", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class ResetAntipassbackViolationResponse : XmlContract
    {
    }
}
