/*
 * Wraps a video source configuration and a persistence flag as the SetVideoSourceConfiguration
 * body. Writing emits Configuration, tagged with the schema type VideoSourceConfiguration, and
 * then ForcePersistence, in step with the Order values on the properties. Reading maps the same
 * two media-namespace elements back onto the backing fields. Every other element is reported as
 * not handled by returning false.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetVideoSourceConfiguration", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetVideoSourceConfigurationRequest : XmlContract
    {
        /// <summary>
        /// Null until supplied; the two-argument constructor stores the reference it receives as
        /// is.
        /// </summary>
        private VideoSourceConfiguration configurationField;
        private bool forcePersistenceField;

        [XmlElement(Order=0)]
        public VideoSourceConfiguration Configuration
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

        public SetVideoSourceConfigurationRequest()
        {
        }

        public SetVideoSourceConfigurationRequest(VideoSourceConfiguration configuration, bool forcePersistence)
        {
            this.configurationField = configuration;
            this.forcePersistenceField = forcePersistence;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/schema", "VideoSourceConfiguration");
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ForcePersistence", writer.ToXml(this.forcePersistenceField));
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
            case "Configuration":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                {
                    // ReadElementObject is handed a factory that builds a fresh
                    // VideoSourceConfiguration, and the result replaces whatever this field held
                    // before.
                    this.configurationField = reader.ReadElementObject<VideoSourceConfiguration>(() => new VideoSourceConfiguration());
                    return true;
                }
                break;
            case "ForcePersistence":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                {
                    // ForcePersistence arrives as element text and is turned into a bool by
                    // reader.ToBoolean.
                    this.forcePersistenceField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                }
                break;
            }
            return false;
        }
    }
}
