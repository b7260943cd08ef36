/*
 * Builds and parses the request and response bodies for listing metadata configurations. The
 * request carries a configuration token and a profile token. The response carries an array,
 * written as repeated Configurations elements whose type name is qualified by ver10 schema. On
 * reading, each matching element goes through reader.Append into configurationsField. EndXmlRead
 * finishes by passing that same field to reader.Trim, so the two calls must stay paired on one
 * field.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2
{
    /// <remarks />
    [XmlRoot("GetMetadataConfigurations", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetMetadataConfigurationsRequest : XmlContract
    {
        /// <summary>
        /// The tokens are stored unchanged from the constructor or setters.
        /// </summary>
        private string configurationTokenField; private string profileTokenField;

        /// <remarks />
        [XmlElement(Order = 0)] public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        /// <remarks />
        [XmlElement(Order = 1)] public string ProfileToken { get => profileTokenField; set => profileTokenField = value; }

        /// <remarks />
        public GetMetadataConfigurationsRequest()
        {
        }

        /// <remarks />
        public GetMetadataConfigurationsRequest(string configurationToken, string profileToken)
        {
            configurationTokenField = configurationToken;
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // ConfigurationToken must be written before ProfileToken to match Order 0 and 1.
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A known name in a foreign namespace returns false with the field untouched. Any
            // other name also ends in false.
            switch (reader.LocalName)
            {
                case "ConfigurationToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl") return false;
                    configurationTokenField = reader.ReadElementText();
                    return true;
                case "ProfileToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl") return false;
                    profileTokenField = reader.ReadElementText();
                    return true;
            }

            return false;
        }
    }

    /// <remarks />
    [XmlRoot("GetMetadataConfigurationsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetMetadataConfigurationsResponse : XmlContract
    {
        /// <summary>
        /// This stays null until the first Configurations element is read or a caller assigns an
        /// array.
        /// </summary>
        private MetadataConfiguration[] configurationsField;

        /// <remarks />
        [XmlElement("Configurations", Order = 0)] public MetadataConfiguration[] Configurations { get => configurationsField; set => configurationsField = value; }

        /// <remarks />
        public GetMetadataConfigurationsResponse()
        {
        }

        /// <remarks />
        public GetMetadataConfigurationsResponse(MetadataConfiguration[] configurations)
        {
            configurationsField = configurations;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null or zero-length array writes no elements. An array of four writes four
            // Configurations siblings, in index order.
            if (configurationsField != null) for (int column = 0; column < configurationsField.Length; column++) writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configurations", configurationsField[column], "http://www.onvif.org/ver10/schema", "MetadataConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each element is appended in document order, so the device's ordering is kept.
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl") { reader.Append(ref configurationsField, reader.ReadElementObject<MetadataConfiguration>(() => new MetadataConfiguration())); return true; }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // This is the end-of-read hook that completes the array Append built.
            reader.Trim(ref configurationsField);
        }
    }
}
