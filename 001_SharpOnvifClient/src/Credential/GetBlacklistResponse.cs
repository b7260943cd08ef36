/*
 * Serializes and parses the GetBlacklistResponse message: a next start reference plus a list of
 * credential identifier items. WriteXmlContent writes the reference first and then one Identifier
 * element per array entry. ReadXmlElement appends each parsed Identifier, and EndXmlRead trims the
 * array after the last one.
 */
namespace SharpOnvifClient.Credential
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    
    
    [System.Xml.Serialization.XmlRootAttribute("GetBlacklistResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetBlacklistResponse: XmlContract {
        
        private string nextStartReferenceField;
        
        private CredentialIdentifierItem[] identifierField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NextStartReference {
            get {
                return this.nextStartReferenceField;
            }
            set {
                this.nextStartReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Identifier", Order=1)]
        public CredentialIdentifierItem[] Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }

        public GetBlacklistResponse()
        {
        }

        public GetBlacklistResponse(string nextStartReference, CredentialIdentifierItem[] identifier)
        {
            this.nextStartReferenceField = nextStartReference;
            this.identifierField = identifier;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "NextStartReference", this.nextStartReferenceField);
            // A null array and an empty array both produce no Identifier elements, so the two
            // cannot be told apart after a round trip.
            if (this.identifierField != null)
            {
                for (int i = 0; i < this.identifierField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Identifier", this.identifierField[i], "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifierItem");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "NextStartReference":
                    // The namespace test is inverted here but has the same effect as in the
                    // Identifier case: an element from a foreign namespace breaks out of the
                    // switch and gets false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        break;
                    }
                    this.nextStartReferenceField = reader.ReadElementText();
                    return true;
                case "Identifier":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        // Identifiers accumulate in document order, and each one is created
                        // through the factory lambda passed to ReadElementObject.
                        reader.Append(ref this.identifierField, reader.ReadElementObject(() => new CredentialIdentifierItem()));
                        return true;
                    }
                    break;
            }
            // Unlike the request, this class does not keep unknown elements: any name or namespace
            // not matched above returns false.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.identifierField);
        }
    }
}
