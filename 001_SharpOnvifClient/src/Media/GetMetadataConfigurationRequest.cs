/*
 * Builds the request that names one metadata configuration by token and serializes it as a single
 * ConfigurationToken element in the media namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Asks for one metadata configuration by its token.
    /// </summary>
    [XmlRoot("GetMetadataConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetMetadataConfigurationRequest : XmlContract
    {
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        /// <summary>
        /// Leaves the token null until a caller sets it or ReadXmlElement reads it.
        /// </summary>
        public GetMetadataConfigurationRequest()
        {
        }

        public GetMetadataConfigurationRequest(string configurationToken)
        {
            configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // WriteElementString is called whether or not the token is null, so IXmlWriter decides
            // what a missing token produces.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", configurationTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matching needs both the local name and the namespace, so a ConfigurationToken in
            // another namespace yields false.
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                configurationTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
