/*
 * Carries the Token returned for a CreateAccessPoint call as a single Token child element in the
 * access-control namespace. The element is written as text and read back as text.
 */
namespace SharpOnvifClient.AccessControl
{
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    /// <summary>
    /// XmlRoot fixes the root element name as CreateAccessPointResponse in the access-control
    /// namespace.
    /// </summary>
    [XmlRoot("CreateAccessPointResponse", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class CreateAccessPointResponse : XmlContract
    {
        private string tokenField;
        
        public CreateAccessPointResponse() {
        }
        
        public CreateAccessPointResponse(string token) {
            this.tokenField = token;
        }
        
        [XmlElement(Order=0)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "Token", this.tokenField);
        }
        
        /// <summary>
        /// Token is read only from that name in the access-control namespace, and a repeated Token
        /// keeps the last value. Any other element makes the method return false, because no
        /// catch-all array exists here.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (((reader.LocalName == "Token") 
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl"))) {
                this.tokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
