/*
 * Empty SetVideoSourceConfigurationResponse body in the media namespace; nothing is declared
 * beyond XmlContract.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetVideoSourceConfigurationResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetVideoSourceConfigurationResponse : XmlContract
    {
    }
}
