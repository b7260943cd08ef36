/*
 * Carries the single token for the deviceIO GetDigitalInputConfigurationOptions request.
 * WriteXmlContent and ReadXmlElement map the Token property to one Token element in the deviceIO
 * namespace. Unlike the audio source request, it does not capture extra elements.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetDigitalInputConfigurationOptions", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetDigitalInputConfigurationOptionsRequest : XmlContract
    {
        /// <remarks/>
        [XmlElement(Order = 0)]
        public string Token { get; set; }

        public GetDigitalInputConfigurationOptionsRequest() { }

        /// <summary>
        /// Only sets Token; nothing is checked at construction.
        /// </summary>
        public GetDigitalInputConfigurationOptionsRequest(string token)
        {
            Token = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Token is written even when it is null; what is written then is decided by
            // WriteElementString.
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Token", Token);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match before the text is taken.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                Token = reader.ReadElementText();
                return true;
            }
            else
            {
                // Any other child is not consumed here.
                return false;
            }
        }
    }

}
