/*
 * Describes preset tour capabilities as a count, a repeated list of operation enum values, an
 * optional extension and any extra attributes. ReadXmlElement converts element text with
 * reader.ToInt32 and EnumXml.ParsePTZPresetTourOperation, and passes each operation to
 * reader.Append. EndXmlRead then trims both arrays that Append builds. WriteXmlContent emits the
 * count, one element per operation and then the extension, following the Order values 0 to 2.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourSupported in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZPresetTourSupported", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPresetTourSupported : XmlContract
    {
        /// <summary>
        /// Plain int with no initializer. It is 0 until a MaximumNumberOfPresetTours element is
        /// read, and WriteXmlContent writes it unconditionally.
        /// </summary>
        private int maximumNumberOfPresetToursField;
        /// <summary>
        /// One array for a run of same-named sibling elements. Each PTZPresetTourOperation child
        /// contributes one value through Append.
        /// </summary>
        private PTZPresetTourOperation[] pTZPresetTourOperationField;
        private PTZPresetTourSupportedExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public int MaximumNumberOfPresetTours
        {
            get { return this.maximumNumberOfPresetToursField; }
            set { this.maximumNumberOfPresetToursField = value; }
        }

        [XmlElement("PTZPresetTourOperation", Order = 1)]
        public PTZPresetTourOperation[] PTZPresetTourOperation
        {
            get { return this.pTZPresetTourOperationField; }
            set { this.pTZPresetTourOperationField = value; }
        }

        [XmlElement(Order = 2)]
        public PTZPresetTourSupportedExtension Extension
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

        protected override string XmlTypeName => "PTZPresetTourSupported";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MaximumNumberOfPresetTours", writer.ToXml(this.maximumNumberOfPresetToursField));
            // A null array writes no operation elements. Otherwise each entry becomes its own
            // sibling element: three entries produce three PTZPresetTourOperation elements, each
            // holding EnumXml.ToXml of its value.
            if (this.pTZPresetTourOperationField != null)
            {
                foreach (PTZPresetTourOperation item in this.pTZPresetTourOperationField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "PTZPresetTourOperation", EnumXml.ToXml(item));
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZPresetTourSupportedExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MaximumNumberOfPresetTours":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // reader.ToInt32 converts the text. If the element appears twice, the later
                    // value overwrites the earlier one.
                    this.maximumNumberOfPresetToursField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "PTZPresetTourOperation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each occurrence parses one value and passes it to Append with the array by
                    // reference. This is how repeated siblings reach the single field, unlike the
                    // count and Extension cases, which assign.
                    reader.Append(ref this.pTZPresetTourOperationField, EnumXml.ParsePTZPresetTourOperation(reader.ReadElementText()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZPresetTourSupportedExtension());
                    return true;
            }
            // Returned for unknown names and for known names in another namespace. No unclaimed
            // child elements are stored.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trims exactly the two fields filled through Append. Extension and the count are
            // single values and are left alone.
            reader.Trim(ref this.pTZPresetTourOperationField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
