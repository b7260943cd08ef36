/*
 * Request body for SetAuthorizationServerConfiguration that wraps one
 * AuthorizationServerConfiguration object. Writing hands that object to WriteElement with both the
 * element name Configuration and the schema type name. Reading creates a new
 * AuthorizationServerConfiguration for the matching element and lets ReadElementObject fill it.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetAuthorizationServerConfiguration", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetAuthorizationServerConfigurationRequest : XmlContract
    {

        /// <summary>
        /// Null after the parameterless constructor, until the property is set or a Configuration
        /// element is read.
        /// </summary>
        private AuthorizationServerConfiguration configurationField;

        [XmlElement(Order=0)]
        public AuthorizationServerConfiguration Configuration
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

        public SetAuthorizationServerConfigurationRequest()
        {
        }

        public SetAuthorizationServerConfigurationRequest(AuthorizationServerConfiguration configuration)
        {
            this.configurationField = configuration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "AuthorizationServerConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // Each matching Configuration element yields a fresh object, so a second one
                // replaces the first instead of merging into it.
                configurationField = reader.ReadElementObject(() => new AuthorizationServerConfiguration());
                return true;
            }
            return false;
        }
    }
}
