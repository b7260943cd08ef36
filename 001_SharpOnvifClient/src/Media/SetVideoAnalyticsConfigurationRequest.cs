/*
 * Packs a video analytics configuration and a persistence flag into the
 * SetVideoAnalyticsConfiguration body. WriteXmlContent writes Configuration, typed against the
 * schema's VideoAnalyticsConfiguration, and then ForcePersistence, matching the Order values on
 * the properties. ReadXmlElement parses those two elements back into the same fields. It builds
 * the configuration through ReadElementObject, using a factory that supplies a new instance.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetVideoAnalyticsConfiguration", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetVideoAnalyticsConfigurationRequest : XmlContract
    {
        private VideoAnalyticsConfiguration configurationField;
        private bool forcePersistenceField;

        [XmlElement(Order=0)]
        public VideoAnalyticsConfiguration Configuration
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

        public SetVideoAnalyticsConfigurationRequest()
        {
        }

        public SetVideoAnalyticsConfigurationRequest(VideoAnalyticsConfiguration configuration, bool forcePersistence)
        {
            this.configurationField = configuration;
            this.forcePersistenceField = forcePersistence;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/schema", "VideoAnalyticsConfiguration");
            // The boolean goes through writer.ToXml and is written on every call, so an unset flag
            // appears as false rather than being left out.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ForcePersistence", writer.ToXml(this.forcePersistenceField));
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A name match alone is not enough. The namespace check sends, for example, a
            // Configuration element from another namespace to break and then to return false.
            // Unrecognised names also return false.
            switch (reader.LocalName)
            {
            case "Configuration":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                {
                    this.configurationField = reader.ReadElementObject<VideoAnalyticsConfiguration>(() => new VideoAnalyticsConfiguration());
                    return true;
                }
                break;
            case "ForcePersistence":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                {
                    this.forcePersistenceField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                }
                break;
            }
            return false;
        }
    }
}
