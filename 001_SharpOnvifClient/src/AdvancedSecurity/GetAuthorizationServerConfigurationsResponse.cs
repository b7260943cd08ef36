/*
 * Holds the authorization server configurations returned by GetAuthorizationServerConfigurations
 * and maps them to and from XML. Each entry becomes a Configuration element typed as
 * AuthorizationServerConfiguration. Reading builds a new AuthorizationServerConfiguration for each
 * matching Configuration child and adds it through Append, and EndXmlRead finishes with Trim.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAuthorizationServerConfigurationsResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAuthorizationServerConfigurationsResponse : XmlContract
    {

        /// <summary>
        /// Shares the element name Configuration with GetAllDot1XConfigurationsResponse but holds a
        /// different type; only the type argument passed to WriteElement and the factory lambda
        /// differ.
        /// </summary>
        private AuthorizationServerConfiguration[] configurationField;

        [System.Xml.Serialization.XmlElementAttribute("Configuration", Order=0)]
        public AuthorizationServerConfiguration[] Configuration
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

        public GetAuthorizationServerConfigurationsResponse()
        {
        }

        public GetAuthorizationServerConfigurationsResponse(AuthorizationServerConfiguration[] configuration)
        {
            this.configurationField = configuration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (configurationField is not null) {
                // Loops by index and writes entries in array order; a null array writes no
                // elements.
                for (int i = 0; i < configurationField.Length; i++) {
                    writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Configuration", configurationField[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "AuthorizationServerConfiguration");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Any other child makes this method return false.
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                reader.Append(ref configurationField, reader.ReadElementObject(() => new AuthorizationServerConfiguration()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref configurationField);
        }
    }
}
