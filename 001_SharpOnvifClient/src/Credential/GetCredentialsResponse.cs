/*
 * Holds the list of credentials returned by a GetCredentials call and maps it to and from XML in
 * the ONVIF credential namespace. On writing, each array entry becomes one Credential element. On
 * reading, each matching child is passed to reader.Append, and reader.Trim is called once reading
 * ends.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("GetCredentialsResponse", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class GetCredentialsResponse : XmlContract
    {

        private OnvifCredential[] credentialField;

        [XmlElement("Credential", Order = 0)]
        public OnvifCredential[] Credential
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

        public GetCredentialsResponse()
        {
        }

        public GetCredentialsResponse(OnvifCredential[] credential)
        {
            credentialField = credential;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no Credential elements, and an empty array writes none either.
            if (credentialField != null)
            {
                for (int i = 0; i<credentialField.Length; i++)
                {
                    writer.WriteElement(
                        "http://www.onvif.org/ver10/credential/wsdl", "Credential",
                        credentialField[i],
                        "http://www.onvif.org/ver10/credential/wsdl", "Credential");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Credential" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                // Each Credential child is read into a new OnvifCredential and passed to Append
                // with the array by reference, so a response with three Credential elements goes
                // through this branch three times.
                reader.Append(ref credentialField, reader.ReadElementObject(() => new OnvifCredential()));
                return true;
            }
            
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref credentialField);
        }
    }
}
