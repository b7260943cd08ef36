/*
 * Sends a video encoder configuration together with a ForcePersistence flag as the
 * SetVideoEncoderConfiguration body. The two fields are written as child elements, Configuration
 * first and ForcePersistence second, matching the Order values. ReadXmlElement sets the same
 * fields from those elements, so serialising an instance and then reading it yields matching
 * values.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetVideoEncoderConfiguration", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetVideoEncoderConfigurationRequest : XmlContract
    {
        private VideoEncoderConfiguration configurationField;
        /// <summary>
        /// A bool with no null state: left unset it is false, and it is still serialised as a
        /// ForcePersistence element.
        /// </summary>
        private bool forcePersistenceField;

        [XmlElement(Order=0)]
        public VideoEncoderConfiguration Configuration
        {
            get
            {
                return this.configurationField;
            }
            set
            {
                this.configurationField = value;
            }
        }

        [XmlElement(Order=1)]
        public bool ForcePersistence
        {
            get
            {
                return this.forcePersistenceField;
            }
            set
            {
                this.forcePersistenceField = value;
            }
        }

        public SetVideoEncoderConfigurationRequest()
        {
        }

        public SetVideoEncoderConfigurationRequest(VideoEncoderConfiguration configuration, bool forcePersistence)
        {
            this.configurationField = configuration;
            this.forcePersistenceField = forcePersistence;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/schema", "VideoEncoderConfiguration");
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ForcePersistence", writer.ToXml(this.forcePersistenceField));
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
            case "Configuration":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                {
                    this.configurationField = reader.ReadElementObject<VideoEncoderConfiguration>(() => new VideoEncoderConfiguration());
                    return true;
                }
                break;
            case "ForcePersistence":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                {
                    // The element text is converted with reader.ToBoolean. If the element appears
                    // twice, the later value wins because the field is simply reassigned.
                    this.forcePersistenceField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                }
                break;
            }
            // Reached for any element name outside the two cases, and for either known name in a
            // foreign namespace.
            return false;
        }
    }
}
