/*
 * Models the deviceIO GetAudioSourceConfiguration request body: an audio source token plus any
 * extra child elements, moved to and from XML through the XmlContract overrides. WriteXmlContent
 * writes the token first and then the extra elements. ReadXmlElement fills the token from its
 * matching element and sends every other child into _any. EndXmlRead then passes _any to
 * reader.Trim once the element has been read.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetAudioSourceConfiguration", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioSourceConfigurationRequest : XmlContract
    {
        /// <summary>
        /// Backing field, so the read path can pass it by ref to reader.Append and reader.Trim.
        /// </summary>
        private System.Xml.XmlElement[] _any;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public string AudioSourceToken { get; set; }

        /// <remarks/>
        [XmlAnyElement(Order = 1)]
        public System.Xml.XmlElement[] Any { get { return _any; } set { _any = value; } }

        public GetAudioSourceConfigurationRequest() { }

        /// <summary>
        /// Any may be null or empty; WriteXmlContent hands it to WriteAny as is.
        /// </summary>
        public GetAudioSourceConfigurationRequest(string audioSourceToken, System.Xml.XmlElement[] any)
        {
            AudioSourceToken = audioSourceToken;
            Any = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "AudioSourceToken", AudioSourceToken);
            writer.WriteAny(Any);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match. An AudioSourceToken element in
            // another namespace goes to the else branch.
            if (reader.LocalName == "AudioSourceToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                AudioSourceToken = reader.ReadElementText();
                return true;
            }
            else
            {
                // Unknown children are kept rather than refused, so this method returns true for
                // every element.
                reader.Append(ref _any, reader.ReadAnyElement());
                return true;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref _any);
        }
    }

}
