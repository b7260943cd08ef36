/*
 * Converts a media GetAudioOutputConfigurationOptions reply to and from XML as a single
 * AudioOutputConfigurationOptions object rather than an array. Writing emits one Options element
 * in the media namespace, with its type named in the ver10 schema namespace. Reading parses a
 * matching Options element into a new object.
 */
namespace SharpOnvifClient.Media2
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;

    [XmlRoot("GetAudioOutputConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetAudioOutputConfigurationOptionsResponse : XmlContract
    {
        private AudioOutputConfigurationOptions optionsField;

        [XmlElement(Order = 0)]
        public AudioOutputConfigurationOptions Options
        {
            get { return optionsField; }
            set { optionsField = value; }
        }

        public GetAudioOutputConfigurationOptionsResponse()
        {
        }

        public GetAudioOutputConfigurationOptionsResponse(AudioOutputConfigurationOptions options)
        {
            optionsField = options;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Exactly one WriteElement call is made with the single field, with no loop and no
            // null check.
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Options", optionsField, "http://www.onvif.org/ver10/schema", "AudioOutputConfigurationOptions");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
            {
                // Each match replaces the field outright, so if Options appeared twice only the
                // last object would remain; no EndXmlRead is needed.
                optionsField = reader.ReadElementObject(() => new AudioOutputConfigurationOptions());

                return true;
            }

            return false;
        }
    }
}
