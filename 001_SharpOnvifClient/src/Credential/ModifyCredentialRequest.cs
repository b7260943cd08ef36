/*
 * Request for ModifyCredential, carrying one OnvifCredential written as a Credential element whose
 * type is Credential in the credential namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("ModifyCredential", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class ModifyCredentialRequest : XmlContract
    {
        private OnvifCredential credentialField;

        [XmlElement(Order = 0)]
        public OnvifCredential Credential
        {
            get
            {
                return this.credentialField;
            }
            set
            {
                this.credentialField = value;
            }
        }

        public ModifyCredentialRequest()
        {
        }

        public ModifyCredentialRequest(OnvifCredential credential)
        {
            this.credentialField = credential;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The type name passed here is Credential, the same value OnvifCredential reports as
            // its XmlTypeName.
            writer.WriteElement(
                "http://www.onvif.org/ver10/credential/wsdl", "Credential",
                credentialField,
                "http://www.onvif.org/ver10/credential/wsdl", "Credential");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Credential" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                // Reading builds a fresh OnvifCredential for the element; a repeated Credential
                // element replaces the earlier one.
                credentialField = reader.ReadElementObject(() => new OnvifCredential());
                return true;
            }

            return false;
        }
    }
}
