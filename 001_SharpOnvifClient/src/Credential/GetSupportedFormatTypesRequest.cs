/*
 * Request for GetSupportedFormatTypes, carrying one text value, the credential identifier type
 * name, as an element in the credential namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("GetSupportedFormatTypes", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class GetSupportedFormatTypesRequest : XmlContract
    {
        private string credentialIdentifierTypeNameField;

        [XmlElement(Order = 0)]
        public string CredentialIdentifierTypeName
        {
            get
            {
                return this.credentialIdentifierTypeNameField;
            }
            set
            {
                this.credentialIdentifierTypeNameField = value;
            }
        }

        public GetSupportedFormatTypesRequest()
        {
        }

        public GetSupportedFormatTypesRequest(string credentialIdentifierTypeName)
        {
            this.credentialIdentifierTypeNameField = credentialIdentifierTypeName;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written unconditionally; the writer receives the field as it is, including null.
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifierTypeName", this.credentialIdentifierTypeNameField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a CredentialIdentifierTypeName element in the credential namespace is taken.
            // Any other child returns false and leaves the field unchanged, and a repeated element
            // overwrites the earlier text.
            if (reader.LocalName == "CredentialIdentifierTypeName" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                this.credentialIdentifierTypeNameField = reader.ReadElementText();
                return true;
            }
            
            return false;
        }
    }
}
