/*
 * Builds and parses the request and response bodies for listing audio source configurations in the
 * ver20 media wsdl namespace. The request carries the same configuration and profile token pair as
 * the options request. The response carries an array, written as repeated sibling Configurations
 * elements with no wrapping container. On reading, each matching element goes through
 * reader.Append into configurationsField. EndXmlRead then passes that same field to reader.Trim,
 * so both calls must keep referring to one field.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2
{
    /// <remarks />
    [XmlRoot("GetAudioSourceConfigurations", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetAudioSourceConfigurationsRequest : XmlContract
    {
        /// <summary>
        /// Both tokens are stored exactly as given, with no checks on null or empty values.
        /// </summary>
        private string configurationTokenField; private string profileTokenField;

        /// <remarks />
        [XmlElement(Order = 0)] public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        /// <remarks />
        [XmlElement(Order = 1)] public string ProfileToken { get => profileTokenField; set => profileTokenField = value; }

        /// <remarks />
        public GetAudioSourceConfigurationsRequest()
        {
        }

        /// <remarks />
        public GetAudioSourceConfigurationsRequest(string configurationToken, string profileToken)
        {
            configurationTokenField = configurationToken;
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // ConfigurationToken is always written first and ProfileToken second, matching Order 0
            // and 1.
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each case checks the namespace only after the local name has matched. A known name
            // in a foreign namespace returns false, and any unknown name falls through to the
            // final false.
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
    [XmlRoot("GetAudioSourceConfigurationsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetAudioSourceConfigurationsResponse : XmlContract
    {
        /// <summary>
        /// This stays null until a caller assigns it or a matching element is read.
        /// </summary>
        private AudioSourceConfiguration[] configurationsField;

        /// <remarks />
        [XmlElement("Configurations", Order = 0)] public AudioSourceConfiguration[] Configurations { get => configurationsField; set => configurationsField = value; }

        /// <remarks />
        public GetAudioSourceConfigurationsResponse()
        {
        }

        /// <remarks />
        public GetAudioSourceConfigurationsResponse(AudioSourceConfiguration[] configurations)
        {
            configurationsField = configurations;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array and an empty array both write nothing. An array of three entries writes
            // three Configurations elements in index order 0, 1, 2.
            if (configurationsField != null) for (int column = 0; column < configurationsField.Length; column++) writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configurations", configurationsField[column], "http://www.onvif.org/ver10/schema", "AudioSourceConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Entries are appended in the order they appear in the document, so the array keeps
            // the device's ordering.
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl") { reader.Append(ref configurationsField, reader.ReadElementObject<AudioSourceConfiguration>(() => new AudioSourceConfiguration())); return true; }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // This runs as the end-of-read hook, after the elements have been handed to
            // ReadXmlElement, and finishes the array that Append built up.
            reader.Trim(ref configurationsField);
        }
    }
}
