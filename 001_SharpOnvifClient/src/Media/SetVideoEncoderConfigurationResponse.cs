/*
 * Marks the SetVideoEncoderConfigurationResponse body in the media namespace; the class adds no
 * members to its base.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetVideoEncoderConfigurationResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetVideoEncoderConfigurationResponse : XmlContract
    {
    }
}
