/*
 * Holds the AddDot1XConfigurationResponse body, a single Dot1XID string. It is written as one
 * child element and read back only when both the name and the namespace match.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("AddDot1XConfigurationResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class AddDot1XConfigurationResponse : XmlContract
    {
        
        /// <summary>
        /// Filled by ReadXmlElement when a response is parsed, or set directly through the
        /// constructor.
        /// </summary>
        private string dot1XIDField;
        [XmlElement(Order = 0, DataType = "NCName")]
        public string Dot1XID
        {
            get => dot1XIDField;
            set => dot1XIDField = value;
        }
        
        public AddDot1XConfigurationResponse()
        {
            
        }

        /// <summary>
        /// Lets a response be built with its identifier already set, for example when writing one
        /// out.
        /// </summary>
        public AddDot1XConfigurationResponse(string dot1XID)
        {
            dot1XIDField = dot1XID;
        }
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XID", dot1XIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Any other child element returns false and leaves dot1XIDField unchanged.
            if (reader.LocalName == "Dot1XID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                dot1XIDField = reader.ReadElementText();
                return true;
            }
            
            return false;
        }
    }
}
