/*
 * Request body for SetJWTConfiguration that wraps one JWTConfiguration object. Writing passes it
 * to WriteElement as a Configuration element of schema type JWTConfiguration. Reading creates a
 * new JWTConfiguration and lets ReadElementObject populate it from the matching element.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetJWTConfiguration", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetJWTConfigurationRequest : XmlContract
    {

        /// <summary>
        /// Null after the parameterless constructor, until the property is set or a Configuration
        /// element is read.
        /// </summary>
        private JWTConfiguration configurationField;

        [XmlElement(Order=0)]
        public JWTConfiguration Configuration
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

        public SetJWTConfigurationRequest()
        {
        }

        public SetJWTConfigurationRequest(JWTConfiguration configuration)
        {
            this.configurationField = configuration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "JWTConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // A fresh object is built for each matching Configuration element, so a later one
                // replaces an earlier one.
                configurationField = reader.ReadElementObject(() => new JWTConfiguration());
                return true;
            }
            return false;
        }
    }
}
