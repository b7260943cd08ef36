/*
 * Serializes and parses the GetBlacklist request of the ONVIF credential service. The request
 * holds a page limit, a start reference, an identifier type, a format type, a binary value and any
 * extra elements. WriteXmlContent emits the fields in their Order sequence, and emits Limit only
 * while its Specified flag is set. ReadXmlElement is called for each child element and fills the
 * matching field. Anything it does not recognize is kept in Any, and EndXmlRead runs Trim on that
 * array once reading ends.
 */
namespace SharpOnvifClient.Credential
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    
    
    [System.Xml.Serialization.XmlRootAttribute("GetBlacklist", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetBlacklistRequest: XmlContract {
        
        /// <summary>
        /// Written only when limitFieldSpecified is true. An int cannot be null, so a value of 0 on
        /// its own would not show whether Limit was left out.
        /// </summary>
        private int limitField;
        
        /// <summary>
        /// Presence flag for Limit. Setting Limit does not set this flag: after new
        /// GetBlacklistRequest() and Limit = 5, no Limit element is written until LimitSpecified is
        /// also set to true.
        /// </summary>
        private bool limitFieldSpecified;
        
        private string startReferenceField;
        
        private string identifierTypeField;
        
        private string formatTypeField;
        
        private byte[] valueField;
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer does not write this as an element of its own; it only decides whether
        /// WriteXmlContent emits Limit.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LimitSpecified {
            get {
                return this.limitFieldSpecified;
            }
            set {
                this.limitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StartReference {
            get {
                return this.startReferenceField;
            }
            set {
                this.startReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IdentifierType {
            get {
                return this.identifierTypeField;
            }
            set {
                this.identifierTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string FormatType {
            get {
                return this.formatTypeField;
            }
            set {
                this.formatTypeField = value;
            }
        }
        
        /// <summary>
        /// Carried on the wire as hexBinary text, converted through ToHexString when writing and
        /// FromHexString when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, DataType="hexBinary")]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <summary>
        /// Holds the child elements that ReadXmlElement could not map to a named field;
        /// WriteXmlContent writes them back last.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=5)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        public GetBlacklistRequest()
        {
        }

        /// <summary>
        /// Always marks Limit as specified, so even a limit of 0 is written as a Limit element.
        /// </summary>
        public GetBlacklistRequest(
                int limit, 
                string startReference, 
                string identifierType, 
                string formatType, 
                byte[] value, 
                System.Xml.XmlElement[] any)
        {
            this.limitField = limit;
            this.limitFieldSpecified = true;
            this.startReferenceField = startReference;
            this.identifierTypeField = identifierType;
            this.formatTypeField = formatType;
            this.valueField = value;
            this.anyField = any;
        }

        /// <summary>
        /// Writes the elements in the same order as the Order values 0 to 5. Only Limit is
        /// conditional; the other four named fields are passed to WriteElementString whatever they
        /// hold.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if ((this.limitFieldSpecified))
            {
                writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Limit", writer.ToXml(this.limitField));
            }
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "StartReference", this.startReferenceField);
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "IdentifierType", this.identifierTypeField);
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "FormatType", this.formatTypeField);
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Value", writer.ToHexString(this.valueField));
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Each known name is accepted only in the credential namespace. Otherwise the break leaves
        /// the switch, and the element is stored in anyField as an unknown element; a Limit in
        /// another namespace is one example. Because of this fallback, the method returns true for
        /// every element.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Limit":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        // Sets the flag as well, so a parsed Limit is written again if the object
                        // is serialized. A repeated Limit element overwrites the earlier value.
                        this.limitField = reader.ToInt32(reader.ReadElementText());
                        this.limitFieldSpecified = true;
                        return true;
                    }
                    break;
                case "StartReference":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        this.startReferenceField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "IdentifierType":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        this.identifierTypeField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "FormatType":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        this.formatTypeField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Value":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        this.valueField = reader.FromHexString(reader.ReadElementText());
                        return true;
                    }
                    break;
            }
            // The field is passed by ref so Append can replace the array.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs once after all children are read, on the array that Append built up.
            reader.Trim(ref this.anyField);
        }
    }
}
