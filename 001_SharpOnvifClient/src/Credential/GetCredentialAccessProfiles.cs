/*
 * Request and response for GetCredentialAccessProfiles. The request carries one credential token,
 * and the response carries a list of CredentialAccessProfile items. Both classes write their
 * fields in a fixed order. Both accept a child element only when its local name and the credential
 * namespace both match.
 */
namespace SharpOnvifClient.Credential
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    
    
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialAccessProfiles", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialAccessProfilesRequest: XmlContract {
        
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
        
        public GetCredentialAccessProfilesRequest()
        {
        }

        public GetCredentialAccessProfilesRequest(string credentialToken)
        {
            this.credentialTokenField = credentialToken;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written even when no token was set; how a null value is handled is left to
            // WriteElementString.
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "CredentialToken", this.credentialTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the name and the namespace must match, so a CredentialToken in another
            // namespace returns false. A repeated CredentialToken overwrites the earlier one.
            if (reader.LocalName == "CredentialToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                this.credentialTokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialAccessProfilesResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialAccessProfilesResponse: XmlContract {
        
        private CredentialAccessProfile[] credentialAccessProfileField;
        
        [System.Xml.Serialization.XmlElementAttribute("CredentialAccessProfile", Order=0)]
        public CredentialAccessProfile[] CredentialAccessProfile {
            get {
                return this.credentialAccessProfileField;
            }
            set {
                this.credentialAccessProfileField = value;
            }
        }

        public GetCredentialAccessProfilesResponse()
        {
        }

        public GetCredentialAccessProfilesResponse(CredentialAccessProfile[] credentialAccessProfile)
        {
            this.credentialAccessProfileField = credentialAccessProfile;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Each profile becomes its own CredentialAccessProfile element. A null or empty array
            // writes nothing.
            if (this.credentialAccessProfileField != null)
            {
                for (int i = 0; i < this.credentialAccessProfileField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "CredentialAccessProfile", this.credentialAccessProfileField[i], "http://www.onvif.org/ver10/credential/wsdl", "CredentialAccessProfile");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CredentialAccessProfile" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                // Profiles accumulate across repeated elements in document order, and EndXmlRead
                // then trims the array once.
                reader.Append(ref this.credentialAccessProfileField, reader.ReadElementObject(() => new CredentialAccessProfile()));
                return true;
            }
            // Any other child returns false and is not stored.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Called after the last child has been read, when the array can no longer grow.
            reader.Trim(ref this.credentialAccessProfileField);
        }
    }
}
