/*
 * Carries a metadata configuration and a persistence flag as the SetMetadataConfiguration body in
 * the media namespace. WriteXmlContent emits Configuration, typed as the schema's
 * MetadataConfiguration, and then ForcePersistence, in the same order as the Order values on the
 * properties. ReadXmlElement fills the same two fields from those child elements, so writing an
 * instance and reading it back restores both values.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetMetadataConfiguration", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetMetadataConfigurationRequest : XmlContract
    {
        private MetadataConfiguration configurationField;
        /// <summary>
        /// Defaults to false, and WriteXmlContent writes it on every call, so an instance built
        /// with the parameterless constructor sends ForcePersistence as false rather than leaving
        /// it out.
        /// </summary>
        private bool forcePersistenceField;

        [XmlElement(Order=0)]
        public MetadataConfiguration Configuration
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

        public SetMetadataConfigurationRequest()
        {
        }

        public SetMetadataConfigurationRequest(MetadataConfiguration configuration, bool forcePersistence)
        {
            this.configurationField = configuration;
            this.forcePersistenceField = forcePersistence;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/schema", "MetadataConfiguration");
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ForcePersistence", writer.ToXml(this.forcePersistenceField));
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Elements are matched on local name first and then on namespace. A Configuration or
            // ForcePersistence element in any other namespace hits break and returns false, as
            // does every unknown name. A repeated matching element overwrites the value read
            // earlier.
            switch (reader.LocalName)
            {
            case "Configuration":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                {
                    this.configurationField = reader.ReadElementObject<MetadataConfiguration>(() => new MetadataConfiguration());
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
