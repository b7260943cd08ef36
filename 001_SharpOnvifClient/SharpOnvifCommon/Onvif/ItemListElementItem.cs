/*
 * Represents one element item of an item list: a Name attribute plus arbitrary child XML. Each
 * child element is appended to the Any array whatever its name, and only a Name attribute without
 * a namespace is recognised. Writing emits Name as an attribute and hands the children to
 * WriteAny, and the array goes to Trim after reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ItemListElementItem in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ItemListElementItem", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ItemListElementItem : XmlContract
    {
        private string nameField;
        /// <summary>
        /// Holds the item's value as raw XML elements; null until a child is read or a caller
        /// assigns it.
        /// </summary>
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("Name")]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        protected override string XmlTypeName => "ItemListElementItem";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "Name", this.nameField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // A Name attribute that carries a namespace is not matched and reaches return false.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Name":
                        this.nameField = reader.AttributeValue;
                        return true;
                }
            }
            return false;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // No name or namespace check is made, so every child becomes part of the value and the
            // method returns true on every path.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Called once after the last child, so Trim sees the whole appended array.
            reader.Trim(ref this.anyField);
        }
    }
}
