/*
 * Gives the limit for one action type inside ActionEngineCapabilities: the action type as a
 * qualified name, a Maximum count and an InUse count, plus open-ended elements and attributes. All
 * named data sits in attributes, so ReadXmlElement appends every child to Any. The counts stay as
 * strings throughout, and nothing in this class converts them to numbers.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class ActionTypeLimits : SharpOnvifCommon.Xml.XmlContract
    {
        
        private System.Xml.XmlElement[] anyField;
        
        private System.Xml.XmlQualifiedName typeField;
        
        /// <summary>
        /// Schema type positiveInteger means a valid value is 1 or more, but the text is stored as
        /// read without any check.
        /// </summary>
        private string maximumField;
        
        /// <summary>
        /// Schema type nonNegativeInteger allows 0; as with Maximum, "3" stays the string "3".
        /// </summary>
        private string inUseField;
        
        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Xml.XmlQualifiedName Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string Maximum {
            get {
                return this.maximumField;
            }
            set {
                this.maximumField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string InUse {
            get {
                return this.inUseField;
            }
            set {
                this.inUseField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName
        {
            get { return "ActionTypeLimits"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/actionengine/wsdl"; }
        }

        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Type is turned from an XmlQualifiedName into text by writer.QualifiedNameToString,
            // while Maximum and InUse are written as their stored text.
            writer.WriteAttributeString(null, "Type", writer.QualifiedNameToString(this.typeField));
            writer.WriteAttributeString(null, "Maximum", this.maximumField);
            writer.WriteAttributeString(null, "InUse", this.inUseField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Each of the three known attributes is matched only when it carries no namespace. A
        /// namespaced Type, Maximum or InUse, or any other attribute, goes to AnyAttr.
        /// </summary>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Type":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        // reader.ToQualifiedName builds the XmlQualifiedName from the attribute
                        // text, the reverse of the write step.
                        this.typeField = reader.ToQualifiedName(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "Maximum":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.maximumField = reader.AttributeValue;
                        return true;
                    }
                    break;
                case "InUse":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.inUseField = reader.AttributeValue;
                        return true;
                    }
                    break;
            }

            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// This type has no named child elements, so every child is appended to Any and the method
        /// always returns true.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both catch-all arrays, grown by Append, are passed to reader.Trim.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }

    }
}
