/*
 * Represents a list of named items. SimpleItem entries carry name and value attributes,
 * ElementItem entries carry raw XML content, and the list can also hold an optional extension and
 * any foreign attributes. Each child element is matched by local name within the ONVIF schema
 * namespace. It is then either appended to its array or stored as the single extension. Writing
 * walks the two arrays and then the extension in the declared Order, and the arrays grown during
 * reading are passed to Trim when the element ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ItemList in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ItemList", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ItemList : XmlContract
    {
        /// <summary>
        /// Both item arrays start null; reading appends one entry per matching child, so three
        /// SimpleItem children give a three-entry array.
        /// </summary>
        private ItemListSimpleItem[] simpleItemField;
        private ItemListElementItem[] elementItemField;
        private ItemListExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("SimpleItem", Order = 0)]
        public ItemListSimpleItem[] SimpleItem
        {
            get { return this.simpleItemField; }
            set { this.simpleItemField = value; }
        }

        [XmlElement("ElementItem", Order = 1)]
        public ItemListElementItem[] ElementItem
        {
            get { return this.elementItemField; }
            set { this.elementItemField = value; }
        }

        [XmlElement(Order = 2)]
        public ItemListExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "ItemList";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Any attribute is accepted and appended, so this returns true on every path.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // SimpleItem entries are written before ElementItem entries whatever order they were
            // read in, so input ordered SimpleItem, ElementItem, SimpleItem is written back as two
            // SimpleItem elements followed by one ElementItem.
            if (this.simpleItemField != null)
            {
                foreach (ItemListSimpleItem item in this.simpleItemField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "SimpleItem", item, "http://www.onvif.org/ver10/schema", "ItemListSimpleItem");
                }
            }
            if (this.elementItemField != null)
            {
                foreach (ItemListElementItem item in this.elementItemField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ElementItem", item, "http://www.onvif.org/ver10/schema", "ItemListElementItem");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ItemListExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SimpleItem":
                    // A SimpleItem in another namespace breaks out of the switch and reaches
                    // return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementObject is given a factory lambda that creates the new
                    // ItemListSimpleItem to be filled; the result is appended to the array.
                    reader.Append(ref this.simpleItemField, reader.ReadElementObject(() => new ItemListSimpleItem()));
                    return true;
                case "ElementItem":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.elementItemField, reader.ReadElementObject(() => new ItemListElementItem()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Only one extension is kept, so a later Extension element replaces an earlier
                    // one.
                    this.extensionField = reader.ReadElementObject(() => new ItemListExtension());
                    return true;
            }
            // Reached for unknown names and for known names outside the ONVIF schema namespace.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Every array field that Append may have grown, including the foreign attributes, goes
            // through Trim after reading.
            reader.Trim(ref this.simpleItemField);
            reader.Trim(ref this.elementItemField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
