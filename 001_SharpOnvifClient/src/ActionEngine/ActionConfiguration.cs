/*
 * Maps an action configuration to and from XML: a Name attribute, a qualified-name Type attribute,
 * an optional Parameters item list from the common ONVIF schema, and open-ended extra elements and
 * attributes. The write overrides emit attributes and child content separately. Children go in the
 * Order given on the properties, Parameters before Any. The read overrides take one attribute or
 * child element at a time and store the known ones in fields. Everything else piles into the Any
 * and AnyAttr arrays, which EndXmlRead then passes to reader.Trim.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class ActionConfiguration : SharpOnvifCommon.Xml.XmlContract
    {
        
        private SharpOnvifCommon.Onvif.ItemList parametersField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string nameField;
        
        /// <summary>
        /// Held as an XmlQualifiedName rather than text, so it is converted on both read and write
        /// instead of copied as a string.
        /// </summary>
        private System.Xml.XmlQualifiedName typeField;
        
        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharpOnvifCommon.Onvif.ItemList Parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
            get { return "ActionConfiguration"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/actionengine/wsdl"; }
        }

        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "Name", this.nameField);
            // The qualified name goes through writer.QualifiedNameToString, the counterpart of
            // reader.ToQualifiedName used when reading the same attribute.
            writer.WriteAttributeString(null, "Type", writer.QualifiedNameToString(this.typeField));
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The element name is in the actionengine namespace, but its type name, ItemList, is
            // given in the ver10/schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "Parameters", this.parametersField, "http://www.onvif.org/ver10/schema", "ItemList");
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Known attributes count only when unqualified, so a Name attribute carrying any namespace
        /// falls out of the switch and is kept in AnyAttr. Every attribute is consumed one way or
        /// the other, so the method always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Name":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.nameField = reader.AttributeValue;
                        return true;
                    }
                    break;
                case "Type":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.typeField = reader.ToQualifiedName(reader.AttributeValue);
                        return true;
                    }
                    break;
            }

            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Only a Parameters element in the actionengine namespace fills the field. A Parameters
        /// element in any other namespace, like any unknown element, is appended to Any, so this
        /// method also always returns true.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            if ((reader.LocalName == "Parameters") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                this.parametersField = reader.ReadElementObject<SharpOnvifCommon.Onvif.ItemList>(() => new SharpOnvifCommon.Onvif.ItemList());
                return true;
            }

            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both open-ended arrays grow one Append at a time during the read and are passed to
        /// reader.Trim once this object's read is done.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }

    }
}
