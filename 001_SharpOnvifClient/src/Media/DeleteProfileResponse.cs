/*
 * An empty reply to a profile deletion; only its root element name and namespace are declared.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;

    [XmlRoot("DeleteProfileResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class DeleteProfileResponse : XmlContract
    {
		public DeleteProfileResponse()
		{
		}
	}
}
