/*
 * Maps the ONVIF MotionInCells type: a grid given by Columns and Rows counts and a Cells byte
 * array, all carried as XML attributes, plus open sets of extra elements and attributes.
 * WriteXmlAttributes passes Columns, Rows and Cells to the writer, then AnyAttr. ReadXmlAttribute
 * recognises the three names only when the attribute has no namespace and sends every other
 * attribute to AnyAttr. Child elements have no fixed meaning here and all of them are kept in Any;
 * EndXmlRead passes both open arrays to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MotionInCells in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MotionInCells", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MotionInCells : XmlContract
    {
        private XmlElement[] anyField;
        /// <summary>
        /// Stays 0 when no Columns attribute is read, and because it is an int it is still handed
        /// to WriteAttributeString on output; Rows behaves the same way.
        /// </summary>
        private int columnsField;
        private int rowsField;
        /// <summary>
        /// Converted from attribute text by reader.ToByteArray and back by writer.ToXml; its length
        /// is not compared with Columns and Rows anywhere in this class.
        /// </summary>
        private byte[] cellsField;
        private XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("Columns")]
        public int Columns
        {
            get { return this.columnsField; }
            set { this.columnsField = value; }
        }

        [XmlAttribute("Rows")]
        public int Rows
        {
            get { return this.rowsField; }
            set { this.rowsField = value; }
        }

        [XmlAttribute("Cells")]
        public byte[] Cells
        {
            get { return this.cellsField; }
            set { this.cellsField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "MotionInCells";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // A null namespace writes the three named attributes unqualified, matching the
            // empty-namespace test used when reading them.
            writer.WriteAttributeString(null, "Columns", writer.ToXml(this.columnsField));
            writer.WriteAttributeString(null, "Rows", writer.ToXml(this.rowsField));
            writer.WriteAttributeString(null, "Cells", writer.ToXml(this.cellsField));
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attributes count as Columns, Rows or Cells; a Columns attribute in
            // some other namespace falls past the switch and is kept in AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Columns":
                        // A repeated Columns attribute overwrites the earlier value rather than
                        // raising an error.
                        this.columnsField = reader.ToInt32(reader.AttributeValue);
                        return true;
                    case "Rows":
                        this.rowsField = reader.ToInt32(reader.AttributeValue);
                        return true;
                    case "Cells":
                        this.cellsField = reader.ToByteArray(reader.AttributeValue);
                        return true;
                }
            }
            // Reached for every attribute not matched above, so the method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
