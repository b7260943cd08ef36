/*
 * Converts a media GetAudioDecoderConfigurationOptions reply to and from XML as an array of option
 * entries. Each entry is written as an Options element in the media namespace, with its type named
 * AudioEncoder2ConfigurationOptions in the ver10 schema namespace. On reading, each matching
 * element is parsed into a new object and appended to the array, and EndXmlRead trims the array
 * afterward.
 */
namespace SharpOnvifClient.Media2
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;

    [XmlRoot("GetAudioDecoderConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetAudioDecoderConfigurationOptionsResponse : XmlContract
    {
        private AudioEncoder2ConfigurationOptions[] optionsField;

        [XmlElement("Options", Order = 0)]
        public AudioEncoder2ConfigurationOptions[] Options
        {
            get { return optionsField; }
            set { optionsField = value; }
        }

        public GetAudioDecoderConfigurationOptionsResponse()
        {
        }

        public GetAudioDecoderConfigurationOptionsResponse(AudioEncoder2ConfigurationOptions[] options)
        {
            optionsField = options;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes nothing, and an empty one also writes nothing because the loop
            // runs zero times; three entries produce three sibling Options elements in index
            // order.
            if (optionsField != null)
            {
                int i = 0;
                while (i < optionsField.Length)
                {
                    writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Options", optionsField[i], "http://www.onvif.org/ver10/schema", "AudioEncoder2ConfigurationOptions");
                    i++;
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
            {
                // The factory creates a fresh AudioEncoder2ConfigurationOptions for each element,
                // so no two entries share an instance.
                reader.Append(ref optionsField, reader.ReadElementObject(() => new AudioEncoder2ConfigurationOptions()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref optionsField);
        }
    }
}
