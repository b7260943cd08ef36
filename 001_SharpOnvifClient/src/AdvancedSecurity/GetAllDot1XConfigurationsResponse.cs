/*
 * Holds the Dot1XConfiguration objects returned by GetAllDot1XConfigurations and maps them to and
 * from XML. Writing emits one Configuration element per entry, typed as Dot1XConfiguration.
 * Reading builds a new Dot1XConfiguration for each matching Configuration child and adds it with
 * Append, and EndXmlRead finishes with Trim on the array.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllDot1XConfigurationsResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllDot1XConfigurationsResponse : XmlContract
    {

        /// <summary>
        /// The XML element is named Configuration, not Dot1XConfiguration; the type name is passed
        /// to WriteElement as a separate argument.
        /// </summary>
        private Dot1XConfiguration[] configurationField;

        [System.Xml.Serialization.XmlElementAttribute("Configuration", Order=0)]
        public Dot1XConfiguration[] Configuration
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

        public GetAllDot1XConfigurationsResponse()
        {
        }

        public GetAllDot1XConfigurationsResponse(Dot1XConfiguration[] configuration)
        {
            this.configurationField = configuration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (configurationField is not null) {
                for (int i = 0; i < configurationField.Length; i++) {
                    writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Configuration", configurationField[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XConfiguration");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                // The lambda creates a new Dot1XConfiguration each time ReadElementObject invokes
                // it.
                reader.Append(ref configurationField, reader.ReadElementObject(() => new Dot1XConfiguration()));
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
