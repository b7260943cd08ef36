/*
 * Request for RemoveFromBlacklist, carrying the credential identifiers to remove and any extra
 * elements. Writing emits one Identifier element per entry, followed by the Any elements. Reading
 * collects Identifier children in the credential namespace and puts every other child into Any, so
 * the method always returns true.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("RemoveFromBlacklist", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class RemoveFromBlacklistRequest : XmlContract
    {
        private CredentialIdentifierItem[] identifierField;

        private XmlElement[] anyField;

        [XmlElement("Identifier", Order = 0)]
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

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        public RemoveFromBlacklistRequest()
        {
        }

        public RemoveFromBlacklistRequest(
            CredentialIdentifierItem[] identifier, 
            System.Xml.XmlElement[] any)
        {
            this.identifierField = identifier;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (identifierField != null)
            {
                for (int i = 0; i < identifierField.Length; i++)
                {
                    // The null-forgiving operator only affects compiler nullability checks; a null
                    // entry is still passed to WriteElement.
                    writer.WriteElement(
                        "http://www.onvif.org/ver10/credential/wsdl", "Identifier",
                        identifierField[i]!,
                        "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifierItem");
                }
            }

            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
                    if (reader.LocalName == "Identifier" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        // Each matching child becomes a new CredentialIdentifierItem appended to
                        // the array.
                        reader.Append(ref identifierField, reader.ReadElementObject(() => new CredentialIdentifierItem()));
                        return true;
                    }

            // Any child that is not an Identifier in the credential namespace lands here,
            // including an Identifier in a different namespace.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both accumulated arrays are passed to Trim once reading has ended.
            reader.Trim(ref identifierField);
            reader.Trim(ref anyField);
        }
    }
}
