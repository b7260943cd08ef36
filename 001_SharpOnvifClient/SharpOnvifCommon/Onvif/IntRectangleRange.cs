/*
 * Maps the ONVIF IntRectangleRange element, which gives ranges for a rectangle's x, y, width and
 * height as four IntRange children. Each child is written through WriteElement with the schema
 * type IntRange and read back by ReadElementObject with a new IntRange. The Min and Max parsing
 * therefore lives in IntRange itself.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IntRectangleRange in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IntRectangleRange", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IntRectangleRange : XmlContract
    {
        /// <summary>
        /// Each range is a separate object reference, so a child missing on read leaves its field
        /// null rather than holding a zero range.
        /// </summary>
        private IntRange xRangeField;
        private IntRange yRangeField;
        private IntRange widthRangeField;
        private IntRange heightRangeField;

        [XmlElement(Order = 0)]
        public IntRange XRange
        {
            get { return this.xRangeField; }
            set { this.xRangeField = value; }
        }

        [XmlElement(Order = 1)]
        public IntRange YRange
        {
            get { return this.yRangeField; }
            set { this.yRangeField = value; }
        }

        [XmlElement(Order = 2)]
        public IntRange WidthRange
        {
            get { return this.widthRangeField; }
            set { this.widthRangeField = value; }
        }

        [XmlElement(Order = 3)]
        public IntRange HeightRange
        {
            get { return this.heightRangeField; }
            set { this.heightRangeField = value; }
        }

        protected override string XmlTypeName => "IntRectangleRange";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The write order XRange, YRange, WidthRange, HeightRange follows the Order values 0
            // to 3. All four element names share the single type name IntRange.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "XRange", this.xRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "YRange", this.yRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "WidthRange", this.widthRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "HeightRange", this.heightRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "XRange":
                    // The namespace check keeps an XRange in another namespace from being parsed.
                    // It breaks out of the switch to the false return below.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each case supplies its own factory that builds a new IntRange, rather than
                    // passing a shared instance.
                    this.xRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "YRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.yRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "WidthRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.widthRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "HeightRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.heightRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
            }
            // Any other child is reported as not consumed, since there is no wildcard array here.
            return false;
        }
    }
}
