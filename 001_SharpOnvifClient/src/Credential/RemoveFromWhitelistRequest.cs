/*
 * Request for RemoveFromWhitelist, holding the identifiers to remove plus extra elements. It
 * writes every Identifier entry before the Any elements. On reading, Identifier children in the
 * credential namespace go to one array and every other child goes to Any, so ReadXmlElement never
 * returns false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("RemoveFromWhitelist", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class RemoveFromWhitelistRequest : XmlContract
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

        public RemoveFromWhitelistRequest()
        {
        }

        public RemoveFromWhitelistRequest(
            CredentialIdentifierItem[] identifier, 
            System.Xml.XmlElement[] any)
        {
            this.identifierField = identifier;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null identifier array writes no Identifier elements; the Any elements are still
            // written afterwards.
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

            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Identifier" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                // Three Identifier children lead to three Append calls on the same array before
                // Trim runs.
                reader.Append(ref identifierField, reader.ReadElementObject(() => new CredentialIdentifierItem()));
                return true;
            }

            // Unknown children are kept in Any rather than rejected.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim is applied to both arrays, since both were filled by Append during reading.
            reader.Trim(ref identifierField);
            reader.Trim(ref anyField);
        }
    }
}
