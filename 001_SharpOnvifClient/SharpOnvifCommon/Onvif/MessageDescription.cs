/*
 * Holds the Source, Key and Data item-list descriptions, an optional extension and an IsProperty
 * flag, serialized by hand through the XmlContract hooks. WriteXmlAttributes writes the
 * attributes, and WriteXmlContent writes the four child elements in schema order. Reading
 * dispatches each attribute and each child element on its local name and namespace. IsProperty is
 * paired with a Specified flag so an absent attribute stays distinct from false. Attributes nobody
 * recognizes are collected into AnyAttr and written back out after IsProperty.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MessageDescription in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MessageDescription", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MessageDescription : XmlContract
    {
        private ItemListDescription sourceField;
        private ItemListDescription keyField;
        private ItemListDescription dataField;
        private MessageDescriptionExtension extensionField;
        private bool isPropertyField;
        /// <summary>
        /// Only this flag decides whether IsProperty is written. Reading the attribute sets it, so
        /// a false value that came from the XML is still written back.
        /// </summary>
        private bool isPropertyFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public ItemListDescription Source
        {
            get { return this.sourceField; }
            set { this.sourceField = value; }
        }

        [XmlElement(Order = 1)]
        public ItemListDescription Key
        {
            get { return this.keyField; }
            set { this.keyField = value; }
        }

        [XmlElement(Order = 2)]
        public ItemListDescription Data
        {
            get { return this.dataField; }
            set { this.dataField = value; }
        }

        [XmlElement(Order = 3)]
        public MessageDescriptionExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("IsProperty")]
        public bool IsProperty
        {
            get { return this.isPropertyField; }
            set { this.isPropertyField = value; }
        }

        /// <summary>
        /// Setting IsProperty alone does not emit the attribute; this must also be set to true.
        /// </summary>
        [XmlIgnore]
        public bool IsPropertySpecified
        {
            get { return this.isPropertyFieldSpecified; }
            set { this.isPropertyFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "MessageDescription";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // When the flag is unset the attribute is left out entirely rather than written as
            // false.
            if (this.isPropertyFieldSpecified)
            {
                writer.WriteAttributeString(null, "IsProperty", writer.ToXml(this.isPropertyField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only an unqualified IsProperty matches. The same name in any namespace, and every
            // other attribute, goes into AnyAttr, so this method reports every attribute as
            // consumed.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "IsProperty":
                        this.isPropertyField = reader.ToBoolean(reader.AttributeValue);
                        this.isPropertyFieldSpecified = true;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Elements are written in the order given by the Order values 0 to 3 declared on the
            // properties.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Source", this.sourceField, "http://www.onvif.org/ver10/schema", "ItemListDescription");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Key", this.keyField, "http://www.onvif.org/ver10/schema", "ItemListDescription");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Data", this.dataField, "http://www.onvif.org/ver10/schema", "ItemListDescription");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "MessageDescriptionExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Unknown child elements are not kept, unlike attributes. A name outside these four,
            // or one of them in another namespace, returns false. A repeated Source, Key, Data or
            // Extension replaces the earlier value.
            switch (reader.LocalName)
            {
                case "Source":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sourceField = reader.ReadElementObject(() => new ItemListDescription());
                    return true;
                case "Key":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.keyField = reader.ReadElementObject(() => new ItemListDescription());
                    return true;
                case "Data":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dataField = reader.ReadElementObject(() => new ItemListDescription());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new MessageDescriptionExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the attribute array is built with Append here, so it alone is passed to Trim.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
