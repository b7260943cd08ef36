/*
 * Serializes a list of file progress entries, an optional extension object and arbitrary extra
 * attributes. Repeated FileProgress children are appended one by one into an array while reading.
 * Any attribute on the element goes into the attribute array. Both arrays are passed to Trim when
 * reading ends. Writing emits the attributes first, then each progress entry in array order, then
 * the extension.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ArrayOfFileProgress in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ArrayOfFileProgress", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ArrayOfFileProgress : XmlContract
    {
        private FileProgress[] fileProgressField;
        private ArrayOfFileProgressExtension extensionField;
        /// <summary>
        /// Collects every attribute on the element, because ReadXmlAttribute accepts all of them.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement("FileProgress", Order = 0)]
        public FileProgress[] FileProgress
        {
            get { return this.fileProgressField; }
            set { this.fileProgressField = value; }
        }

        [XmlElement(Order = 1)]
        public ArrayOfFileProgressExtension Extension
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

        protected override string XmlTypeName => "ArrayOfFileProgress";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Returns true for every attribute, so none is reported back as unhandled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no FileProgress elements at all, and an empty array has the same
            // result.
            if (this.fileProgressField != null)
            {
                foreach (FileProgress item in this.fileProgressField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "FileProgress", item, "http://www.onvif.org/ver10/schema", "FileProgress");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ArrayOfFileProgressExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "FileProgress":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Unlike the single-valued Extension, repeated FileProgress elements
                    // accumulate. For example, three FileProgress children give three Append calls
                    // before Trim runs.
                    reader.Append(ref this.fileProgressField, reader.ReadElementObject(() => new FileProgress()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ArrayOfFileProgressExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays filled through Append are handed to Trim here. The single-valued
            // extension field is assigned directly and needs no such step.
            reader.Trim(ref this.fileProgressField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
