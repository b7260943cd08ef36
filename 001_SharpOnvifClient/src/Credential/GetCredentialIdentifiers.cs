/*
 * Request and response for GetCredentialIdentifiers: one credential token goes out, and a list of
 * CredentialIdentifier entries comes back. Reading a scalar token overwrites the earlier value,
 * while reading list entries appends them. The response's EndXmlRead finishes its array after
 * reading.
 */
namespace SharpOnvifClient.Credential
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    
    
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialIdentifiers", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialIdentifiersRequest: XmlContract {
        
        private string credentialTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CredentialToken {
            get {
                return this.credentialTokenField;
            }
            set {
                this.credentialTokenField = value;
            }
        }

        public GetCredentialIdentifiersRequest()
        {
        }

        public GetCredentialIdentifiersRequest(string credentialToken)
        {
            this.credentialTokenField = credentialToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Always emitted, even if CredentialToken was never set.
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "CredentialToken", this.credentialTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the name and the namespace are required. Otherwise the method returns false and
            // the token keeps its old value, which is null on a default-constructed request.
            if (reader.LocalName == "CredentialToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                this.credentialTokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialIdentifiersResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialIdentifiersResponse: XmlContract {
        
        /// <summary>
        /// Filled one element at a time by ReadXmlElement; it is null on a default-constructed
        /// instance.
        /// </summary>
        private CredentialIdentifier[] credentialIdentifierField;
        
        [System.Xml.Serialization.XmlElementAttribute("CredentialIdentifier", Order=0)]
        public CredentialIdentifier[] CredentialIdentifier {
            get {
                return this.credentialIdentifierField;
            }
            set {
                this.credentialIdentifierField = value;
            }
        }

        public GetCredentialIdentifiersResponse()
        {
        }

        public GetCredentialIdentifiersResponse(CredentialIdentifier[] credentialIdentifier)
        {
            this.credentialIdentifierField = credentialIdentifier;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Nothing is written when the array is null. An empty array also writes nothing,
            // because the loop runs zero times.
            if (this.credentialIdentifierField != null)
            {
                for (int i = 0; i < this.credentialIdentifierField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifier", this.credentialIdentifierField[i], "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifier");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CredentialIdentifier" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                // For example, three CredentialIdentifier children lead to three Append calls, in
                // document order, each with an object made by the factory.
                reader.Append(ref this.credentialIdentifierField, reader.ReadElementObject(() => new CredentialIdentifier()));
                return true;
            }
            // Elements with any other name or namespace return false and are not kept.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs after reading ends, on the array that Append built.
            reader.Trim(ref this.credentialIdentifierField);
        }
    }
}
