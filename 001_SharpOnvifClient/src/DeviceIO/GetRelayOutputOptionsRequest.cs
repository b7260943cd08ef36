/*
 * Carries the relay output token for the deviceIO GetRelayOutputOptions request. WriteXmlContent
 * writes RelayOutputToken as one element in the deviceIO namespace. ReadXmlElement reads it back
 * from the element with that same name and namespace. Other children are left unhandled.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetRelayOutputOptions", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetRelayOutputOptionsRequest : XmlContract
    {
        /// <remarks/>
        [XmlElement(Order = 0)]
        public string RelayOutputToken { get; set; }

        public GetRelayOutputOptionsRequest() { }

        /// <summary>
        /// Only stores the token; the value is not checked.
        /// </summary>
        public GetRelayOutputOptionsRequest(string relayOutputToken)
        {
            RelayOutputToken = relayOutputToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written even when the token is null; WriteElementString decides what that produces.
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "RelayOutputToken", RelayOutputToken);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The local name and the namespace must both match.
            if (reader.LocalName == "RelayOutputToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                RelayOutputToken = reader.ReadElementText();
                return true;
            }
            else
            {
                // No extra elements are captured for this request.
                return false;
            }
        }
    }

}
