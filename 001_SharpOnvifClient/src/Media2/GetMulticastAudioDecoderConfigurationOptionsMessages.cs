/*
 * Builds and parses the request and response bodies for fetching multicast audio decoder
 * configuration options. The request carries a single configuration token. The response carries an
 * array of options, written as repeated Options elements whose type name is qualified by ver10
 * schema. On reading, each matching element is added through reader.Append. EndXmlRead passes the
 * same optionsField to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2
{
    /// <remarks />
    [XmlRoot("GetMulticastAudioDecoderConfigurationOptions", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetMulticastAudioDecoderConfigurationOptionsRequest : XmlContract
    {
        /// <summary>
        /// The token is stored as given, with no validation.
        /// </summary>
        private string configurationTokenField;

        /// <remarks />
        [XmlElement(Order = 0)] public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        /// <remarks />
        public GetMulticastAudioDecoderConfigurationOptionsRequest()
        {
        }

        /// <remarks />
        public GetMulticastAudioDecoderConfigurationOptionsRequest(string configurationToken)
        {
            configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The name and namespace must both match. A ConfigurationToken from another namespace
            // returns false, and a repeated one overwrites the earlier value.
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl") { configurationTokenField = reader.ReadElementText(); return true; }
            return false;
        }
    }

    /// <remarks />
    [XmlRoot("GetMulticastAudioDecoderConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetMulticastAudioDecoderConfigurationOptionsResponse : XmlContract
    {
        /// <summary>
        /// Unlike the other options responses, this holds an array instead of a single object.
        /// </summary>
        private MulticastAudioDecoderConfigurationOptions[] optionsField;

        /// <remarks />
        [XmlElement("Options", Order = 0)] public MulticastAudioDecoderConfigurationOptions[] Options { get => optionsField; set => optionsField = value; }

        /// <remarks />
        public GetMulticastAudioDecoderConfigurationOptionsResponse()
        {
        }

        /// <remarks />
        public GetMulticastAudioDecoderConfigurationOptionsResponse(MulticastAudioDecoderConfigurationOptions[] options)
        {
            optionsField = options;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null or empty array writes nothing. Each entry becomes its own Options element,
            // written in index order.
            if (optionsField != null) for (int column = 0; column < optionsField.Length; column++) writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Options", optionsField[column], "http://www.onvif.org/ver10/schema", "MulticastAudioDecoderConfigurationOptions");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each Options element is parsed into a new object and appended in document order.
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl") { reader.Append(ref optionsField, reader.ReadElementObject<MulticastAudioDecoderConfigurationOptions>(() => new MulticastAudioDecoderConfigurationOptions())); return true; }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // This end-of-read hook runs on the same field that Append filled.
            reader.Trim(ref optionsField);
        }
    }
}
