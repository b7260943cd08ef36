/*
 * Serializes and parses the GetCredentials request, which names any number of credentials by
 * token, with one Token element per array entry. Reading appends each Token, and EndXmlRead trims
 * the array afterwards.
 */
namespace SharpOnvifClient.Credential
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    
    
    [System.Xml.Serialization.XmlRootAttribute("GetCredentials", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialsRequest: XmlContract {
        
        /// <summary>
        /// Token is repeatable, so it is an array here instead of the single string used in
        /// GetCredentialStateRequest.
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
        
        public GetCredentialsRequest()
        {
        }

        public GetCredentialsRequest(string[] token)
        {
            this.tokenField = token;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Null and empty arrays both write no Token elements.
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
                // Duplicates are kept: two identical Token elements give two entries.
                reader.Append(ref this.tokenField, reader.ReadElementText());
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs after every Token has been appended.
            reader.Trim(ref this.tokenField);
        }
   }
}
