/*
 * Represents one imaging preset as an XML type. Its name travels as a child element, its token and
 * type travel as unqualified attributes, and any other attributes are kept in an array. Writing
 * emits token, type, then the extra attributes, followed by the Name element. Reading sends each
 * attribute through ReadXmlAttribute, which keeps every one, and EndXmlRead passes the
 * extra-attribute array to Trim once reading is done.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Imaging
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class ImagingPreset : SharpOnvifCommon.Xml.XmlContract
    {
        
        private string nameField;
        
        private string tokenField;
        
        private string typeField;
        
        /// <summary>
        /// Collects every attribute other than unqualified token and type; Append builds it up
        /// while reading.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        /// <summary>
        /// Type name and namespace reported to the base contract. They match the ImagingPreset name
        /// and namespace that GetPresetsResponse passes when it writes each preset.
        /// </summary>
        protected override string XmlTypeName {
            get {
                return "ImagingPreset";
            }
        }

        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver20/imaging/wsdl";
            }
        }

        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // A null namespace writes token and type as unqualified attributes, the same form
            // ReadXmlAttribute accepts.
            writer.WriteAttributeString(null, "token", this.tokenField);
            writer.WriteAttributeString(null, "type", this.typeField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "Name", this.nameField);
        }

        /// <summary>
        /// Always returns true, so every attribute is consumed. Token and type are taken only when
        /// they have no namespace. For example, a token attribute in some other namespace breaks
        /// out of the switch and is appended to AnyAttr instead of setting the token.
        /// </summary>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName) {
                case "token":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.tokenField = reader.AttributeValue;
                        return true;
                    }
                    break;
                case "type":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.typeField = reader.AttributeValue;
                        return true;
                    }
                    break;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            if ((reader.LocalName == "Name") && (reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                // The name is read as plain element text; only a Name element in the imaging wsdl
                // namespace is taken.
                this.nameField = reader.ReadElementText();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hands the attribute array built by Append to Trim after the whole preset has been read.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
