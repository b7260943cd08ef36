/*
 * Holds one page of whitelist results: the identifiers returned and a NextStartReference value.
 * Writing emits NextStartReference before the Identifier elements, matching their Order values.
 * Reading accepts each of the two known elements only in the credential namespace. Identifier
 * children are collected with reader.Append, and the array is handed to reader.Trim when reading
 * ends.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("GetWhitelistResponse", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class GetWhitelistResponse : XmlContract
    {
        /// <summary>
        /// Written unconditionally as text before any identifiers; reading keeps the last
        /// NextStartReference element seen.
        /// </summary>
        private string nextStartReferenceField;

        private CredentialIdentifierItem[] identifierField;

        [XmlElement(Order = 0)]
        public string NextStartReference
        {
            get
            {
                return this.nextStartReferenceField;
            }
            set
            {
                this.nextStartReferenceField = value;
            }
        }

        [XmlElement("Identifier", Order=1)]
        public CredentialIdentifierItem[] Identifier
        {
            get
            {
                return this.identifierField;
            }
            set
            {
                this.identifierField = value;
            }
        }

        public GetWhitelistResponse()
        {
        }

        public GetWhitelistResponse(
            string nextStartReference,
            CredentialIdentifierItem[] identifier)
        {
            this.nextStartReferenceField = nextStartReference;
            this.identifierField = identifier;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "NextStartReference", this.nextStartReferenceField);

            // A null identifier array writes nothing after NextStartReference.
            if (identifierField != null)
            {
                for (int i = 0; i < identifierField.Length; i++)
                {
                    writer.WriteElement(
                        "http://www.onvif.org/ver10/credential/wsdl", "Identifier",
                        identifierField[i],
                        "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifierItem");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "NextStartReference":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        nextStartReferenceField = reader.ReadElementText();
                        return true;
                    }
                    break;

                case "Identifier":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        // Each Identifier child becomes a new CredentialIdentifierItem, so two
                        // Identifier elements lead to two Append calls before Trim runs.
                        reader.Append(ref identifierField, reader.ReadElementObject(() => new CredentialIdentifierItem()));
                        return true;
                    }
                    break;
            }
            
            // Unknown elements, and known names in another namespace, are not consumed here and
            // return false.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref identifierField);
        }
    }
}
