/*
 * Represents the empty SetMetadataConfigurationResponse body in the media namespace and declares
 * no fields or overrides.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetMetadataConfigurationResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetMetadataConfigurationResponse : XmlContract
    {
    }
}
