/*
 * Builds and parses the request and response bodies for fetching mask options. The request carries
 * only a configuration token. The response holds a single MaskOptions object. Unlike the other
 * options responses, the type name of that object is qualified by the media wsdl namespace itself,
 * not by ver10 schema.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2
{
    /// <remarks />
    [XmlRoot("GetMaskOptions", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetMaskOptionsRequest : XmlContract
    {
        /// <summary>
        /// The single token is stored as given, with no validation.
        /// </summary>
        private string configurationTokenField;

        /// <remarks />
        [XmlElement(Order = 0)] public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        /// <remarks />
        public GetMaskOptionsRequest()
        {
        }

        /// <remarks />
        public GetMaskOptionsRequest(string configurationToken)
        {
            configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Only one element is written, so there is no ordering to keep.
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // One combined name-and-namespace test replaces the switch used by the two-field
            // requests. A ConfigurationToken from any other namespace returns false.
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl") { configurationTokenField = reader.ReadElementText(); return true; }
            return false;
        }
    }

    /// <remarks />
    [XmlRoot("GetMaskOptionsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetMaskOptionsResponse : XmlContract
    {
        private MaskOptions optionsField;

        /// <remarks />
        [XmlElement(Order = 0)] public MaskOptions Options { get => optionsField; set => optionsField = value; }

        /// <remarks />
        public GetMaskOptionsResponse()
        {
        }

        /// <remarks />
        public GetMaskOptionsResponse(MaskOptions options)
        {
            optionsField = options;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Both the element and its type name use the media wsdl namespace here.
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Options", optionsField, "http://www.onvif.org/ver20/media/wsdl", "MaskOptions");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A repeated Options element replaces the earlier object.
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl") { optionsField = reader.ReadElementObject<MaskOptions>(() => new MaskOptions()); return true; }
            return false;
        }
    }
}
