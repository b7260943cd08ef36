/*
 * Request for ResetAntipassbackViolation, naming one credential by its token string as a
 * CredentialToken element in the credential namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("ResetAntipassbackViolation", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class ResetAntipassbackViolationRequest : XmlContract
    {
        private string credentialTokenField;

        [XmlElement(Order = 0)]
        public string CredentialToken
        {
            get
            {
                return this.credentialTokenField;
            }
            set
            {
                this.credentialTokenField = value;
            }
        }

        public ResetAntipassbackViolationRequest()
        {
        }

        public ResetAntipassbackViolationRequest(string credentialToken)
        {
            this.credentialTokenField = credentialToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The token is written unconditionally as text, null included.
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "CredentialToken", this.credentialTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a CredentialToken in the credential namespace is read; anything else returns
            // false, and a repeated token overwrites the earlier one.
            if (reader.LocalName == "CredentialToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                this.credentialTokenField = reader.ReadElementText();
                return true;
            }
            
            return false;
        }
    }
}
