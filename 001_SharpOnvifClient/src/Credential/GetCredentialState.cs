/*
 * Request and response for GetCredentialState. The request names one credential by Token, and the
 * response carries a single CredentialState object. Neither class holds an array, so neither
 * overrides EndXmlRead.
 */
namespace SharpOnvifClient.Credential
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    
    
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialState", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialStateRequest: XmlContract {
        
        private string tokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        public GetCredentialStateRequest()
        {
        }

        public GetCredentialStateRequest(string token)
        {
            this.tokenField = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The token is written whether or not it was set.
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Token", this.tokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The credential namespace is required, and a repeated Token overwrites the previous
            // value.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                this.tokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialStateResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialStateResponse: XmlContract {
        
        /// <summary>
        /// A single nested object rather than an array, so it is assigned directly instead of
        /// through Append.
        /// </summary>
        private CredentialState stateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CredentialState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        public GetCredentialStateResponse()
        {
        }

        public GetCredentialStateResponse(CredentialState state)
        {
            this.stateField = state;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // State is always passed to WriteElement, including when it is still null on a
            // default-constructed response.
            writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "State", this.stateField, "http://www.onvif.org/ver10/credential/wsdl", "CredentialState");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "State" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                // A repeated State element replaces the earlier object rather than merging into
                // it, because the factory creates a fresh CredentialState each time.
                this.stateField = reader.ReadElementObject(() => new CredentialState());
                return true;
            }
            // Any other child returns false.
            return false;
        }
   }
}
