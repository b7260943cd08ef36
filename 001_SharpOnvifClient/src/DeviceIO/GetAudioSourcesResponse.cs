/*
 * Holds the token list returned by GetAudioSources. WriteXmlContent writes one Token element for
 * each array entry. ReadXmlElement adds the text of each matching Token element to _token through
 * reader.Append. EndXmlRead then passes _token to reader.Trim, so read the array only after
 * reading has finished.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetAudioSourcesResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioSourcesResponse : XmlContract
    {
        /// <summary>
        /// Backing field that reader.Append and reader.Trim take by ref.
        /// </summary>
        private string[] _token;

        /// <remarks/>
        [XmlElement("Token", Order = 0)]
        public string[] Token { get { return _token; } set { _token = value; } }

        public GetAudioSourcesResponse() { }
        
        public GetAudioSourcesResponse(string[] token)
        {
            Token = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array and an empty array both write no Token elements.
            if (Token != null)
            {
                foreach (var tok in Token)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Token", tok);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                // Each matching Token child adds one entry to the array.
                reader.Append(ref _token, reader.ReadElementText());
                return true;
            }
            else
            {
                // Any other child is reported as not handled, including a Token element in another
                // namespace.
                return false;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref _token);
        }
    }

}
