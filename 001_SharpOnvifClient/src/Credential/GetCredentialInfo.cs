/*
 * Request and response for GetCredentialInfo. The request lists any number of credential tokens,
 * each as its own Token element, and the response returns CredentialInfo entries. Unlike the
 * single-token requests, this request also reads into an array, so it overrides EndXmlRead as
 * well.
 */
namespace SharpOnvifClient.Credential
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    
    
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialInfo", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialInfoRequest: XmlContract {
        
        /// <summary>
        /// Repeated Token elements map to this array rather than to one string, with one array
        /// entry per element.
        /// </summary>
        private string[] tokenField;
        
        [System.Xml.Serialization.XmlElementAttribute("Token", Order=0)]
        public string[] Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }

        public GetCredentialInfoRequest()
        {
        }

        public GetCredentialInfoRequest(string[] token)
        {
            this.tokenField = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no Token elements. An empty array writes none either, since the
            // loop never runs.
            if (this.tokenField != null)
            {
                for (int i = 0; i < this.tokenField.Length; i++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Token", this.tokenField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                // The text of each Token is appended, so duplicate tokens are kept as separate
                // entries.
                reader.Append(ref this.tokenField, reader.ReadElementText());
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs once after the last child, so the token array is trimmed only after every
            // Append has happened.
            reader.Trim(ref this.tokenField);
        }
    }
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialInfoResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialInfoResponse: XmlContract {
        
        private CredentialInfo[] credentialInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute("CredentialInfo", Order=0)]
        public CredentialInfo[] CredentialInfo {
            get {
                return this.credentialInfoField;
            }
            set {
                this.credentialInfoField = value;
            }
        }

        public GetCredentialInfoResponse()
        {
        }

        public GetCredentialInfoResponse(CredentialInfo[] credentialInfo)
        {
            this.credentialInfoField = credentialInfo;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Each entry is written as a CredentialInfo element, in array order.
            if (this.credentialInfoField != null)
            {
                for (int i = 0; i < this.credentialInfoField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "CredentialInfo", this.credentialInfoField[i], "http://www.onvif.org/ver10/credential/wsdl", "CredentialInfo");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CredentialInfo" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                // A new CredentialInfo is created through the factory for every matching child and
                // added to the end of the array.
                reader.Append(ref this.credentialInfoField, reader.ReadElementObject(() => new CredentialInfo()));
                return true;
            }
            // Other children return false and are not stored.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The same post-read step as for the request's token array.
            reader.Trim(ref this.credentialInfoField);
        }
    }
}
