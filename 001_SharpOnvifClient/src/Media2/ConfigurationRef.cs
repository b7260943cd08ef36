namespace SharpOnvifClient.Media2
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    
    /// A reference for specific configurations used to retrieve specific configurations.
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class ConfigurationRef : XmlContract {
        
        private string typeField;
        
        private string tokenField;

        /// The type of specified configuration given as the QName.This allows for vendors to specify extensions configurations that do not belong to the response as specified by this specification.
        [XmlElementAttribute(Order=0)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// The token of the specific configuration of interest.
        [XmlElementAttribute(Order=1)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }

        protected override string XmlTypeName => "ConfigurationRef";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

        /// <summary>
        /// Type is written before Token, matching Order 0 and 1.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Type", typeField);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", tokenField);
        }

        /// <summary>
        /// Only Type and Token in the media namespace are accepted.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Type":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        typeField = reader.ReadElementText(); return true;
                    }
                    break;
                case "Token":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        tokenField = reader.ReadElementText(); return true;
                    }
                    break;
            }
            // Unlike the types with extension points, an unrecognised element returns false here
            // and is not stored.
            return false;
        }
    }
}
