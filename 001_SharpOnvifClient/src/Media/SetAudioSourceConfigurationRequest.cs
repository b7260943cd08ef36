/*
 * Carries an audio source configuration and a ForcePersistence flag for the
 * SetAudioSourceConfiguration call in the media namespace. Configuration is written before
 * ForcePersistence, as the property Order values require, and reading matches each of the two
 * element names back to its field. The configuration is typed as the schema's
 * AudioSourceConfiguration inside a media-namespace element.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    [System.Xml.Serialization.XmlRoot("SetAudioSourceConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class SetAudioSourceConfigurationRequest : XmlContract
    {
        private AudioSourceConfiguration configurationField;
        private bool forcePersistenceField;

        [System.Xml.Serialization.XmlElement(Order = 0)]
        public AudioSourceConfiguration Configuration
        {
            get => configurationField;
            set => configurationField = value;
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        public bool ForcePersistence
        {
            get => forcePersistenceField;
            set => forcePersistenceField = value;
        }

        public SetAudioSourceConfigurationRequest()
        {
        }

        public SetAudioSourceConfigurationRequest(AudioSourceConfiguration configuration, bool forcePersistence)
        {
            configurationField = configuration;
            forcePersistenceField = forcePersistence;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "AudioSourceConfiguration");
            // This is always written because a bool has no null state and there is no Specified
            // flag, so false appears explicitly.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ForcePersistence", writer.ToXml(forcePersistenceField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only media-namespace elements are taken in either case, checked once by negated
            // inequality and once by an early break. A mismatch or any other name returns false
            // without reading.
            switch (reader.LocalName)
            {
                case "Configuration":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/media/wsdl"))
                    {
                        configurationField = reader.ReadElementObject(() => new AudioSourceConfiguration());
                        return true;
                    }
                    break;
                case "ForcePersistence":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/media/wsdl")
                    {
                        break;
                    }

                    // A request with no ForcePersistence element leaves this field at false.
                    forcePersistenceField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }

            return false;
        }
    }
}
