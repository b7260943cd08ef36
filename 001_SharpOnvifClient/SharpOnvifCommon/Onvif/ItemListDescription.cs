/*
 * Describes the layout of an item list: repeated simple item descriptions and element item
 * descriptions, plus an optional extension. Each child is matched by local name and must be in the
 * ONVIF schema namespace; matching descriptions are appended to their arrays, and the extension is
 * stored as a single object. Writing emits all simple descriptions, then all element descriptions,
 * then the extension. This class overrides no attribute hooks, so it keeps no attributes of its
 * own.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ItemListDescription in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ItemListDescription", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ItemListDescription : XmlContract
    {
        /// <summary>
        /// Both arrays stay null until a matching child is read or a caller assigns them.
        /// </summary>
        private ItemListDescriptionSimpleItemDescription[] simpleItemDescriptionField;
        private ItemListDescriptionElementItemDescription[] elementItemDescriptionField;
        private ItemListDescriptionExtension extensionField;

        [XmlElement("SimpleItemDescription", Order = 0)]
        public ItemListDescriptionSimpleItemDescription[] SimpleItemDescription
        {
            get { return this.simpleItemDescriptionField; }
            set { this.simpleItemDescriptionField = value; }
        }

        [XmlElement("ElementItemDescription", Order = 1)]
        public ItemListDescriptionElementItemDescription[] ElementItemDescription
        {
            get { return this.elementItemDescriptionField; }
            set { this.elementItemDescriptionField = value; }
        }

        [XmlElement(Order = 2)]
        public ItemListDescriptionExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "ItemListDescription";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes nothing; otherwise each entry becomes one SimpleItemDescription
            // element.
            if (this.simpleItemDescriptionField != null)
            {
                foreach (ItemListDescriptionSimpleItemDescription item in this.simpleItemDescriptionField)
                {
                    // After the element name, the call passes the namespace and name of the
                    // entry's declared type.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "SimpleItemDescription", item, "http://www.onvif.org/ver10/schema", "ItemListDescriptionSimpleItemDescription");
                }
            }
            // Element descriptions are written after every simple description, so interleaved
            // input comes back grouped by kind.
            if (this.elementItemDescriptionField != null)
            {
                foreach (ItemListDescriptionElementItemDescription item in this.elementItemDescriptionField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ElementItemDescription", item, "http://www.onvif.org/ver10/schema", "ItemListDescriptionElementItemDescription");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ItemListDescriptionExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SimpleItemDescription":
                    // The same local name in a foreign namespace breaks out of the switch and
                    // reaches return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A fresh description object is created through the factory for each
                    // occurrence and appended, keeping document order within this kind.
                    reader.Append(ref this.simpleItemDescriptionField, reader.ReadElementObject(() => new ItemListDescriptionSimpleItemDescription()));
                    return true;
                case "ElementItemDescription":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.elementItemDescriptionField, reader.ReadElementObject(() => new ItemListDescriptionElementItemDescription()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Assignment rather than Append, so only the last Extension element read is
                    // kept.
                    this.extensionField = reader.ReadElementObject(() => new ItemListDescriptionExtension());
                    return true;
            }
            // Unknown names, and known names in other namespaces, are left unhandled by this
            // class.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both description arrays are passed to Trim after reading ends.
            reader.Trim(ref this.simpleItemDescriptionField);
            reader.Trim(ref this.elementItemDescriptionField);
        }
    }
}
