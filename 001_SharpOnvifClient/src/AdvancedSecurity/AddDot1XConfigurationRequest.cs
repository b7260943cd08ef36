/*
 * Models the AddDot1XConfiguration request body, which wraps one nested Dot1XConfiguration object.
 * The write override serializes it as a child element and the read override rebuilds it from the
 * matching element.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("AddDot1XConfiguration", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class AddDot1XConfigurationRequest : XmlContract
    {
        
        /// <summary>
        /// The whole configuration object is held by reference and written or replaced as a unit.
        /// </summary>
        private Dot1XConfiguration dot1XConfigurationField;
        [XmlElement(Order = 0)]
        public Dot1XConfiguration Dot1XConfiguration
        {
            get => dot1XConfigurationField;
            set => dot1XConfigurationField = value;
        }
        
        public AddDot1XConfigurationRequest()
        {
            
        }

        public AddDot1XConfigurationRequest(Dot1XConfiguration dot1XConfiguration)
        {
            dot1XConfigurationField = dot1XConfiguration;
        }
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The configuration is written as a complex element, and the last two arguments repeat
            // the same namespace and Dot1XConfiguration name.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XConfiguration", dot1XConfigurationField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Dot1XConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // The factory lambda supplies the instance to populate, and the field is then
                // replaced rather than merged with its earlier value.
                dot1XConfigurationField = reader.ReadElementObject(() => new Dot1XConfiguration());
                return true;
            }
            
            return false;
        }
    }
}
