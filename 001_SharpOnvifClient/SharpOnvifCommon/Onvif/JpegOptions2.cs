/*
 * Extends the JPEG options with a bitrate range and open-content elements. The inherited children
 * are written and read first, so the derived elements always come after them. Unlike the base
 * class, this element reader claims every child: anything that neither the base nor the
 * BitrateRange case takes is stored as a raw element in Any and written back after BitrateRange.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// JpegOptions2 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("JpegOptions2", Namespace = "http://www.onvif.org/ver10/schema")]
    public class JpegOptions2 : JpegOptions
    {
        private IntRange bitrateRangeField;
        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public IntRange BitrateRange
        {
            get { return this.bitrateRangeField; }
            set { this.bitrateRangeField = value; }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "JpegOptions2";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Declares no attributes of its own, so both attribute overrides only defer to the base.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            base.WriteXmlAttributes(writer);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            return false;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            base.WriteXmlContent(writer);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "BitrateRange", this.bitrateRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The base children are tried first. A false result means the element is not one of
            // the three inherited ones in the expected namespace.
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "BitrateRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.bitrateRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
            }
            // Catch-all: unknown names, and known names in another namespace (for example a
            // BitrateRange with a different namespace), are kept here rather than rejected.
            // Because of this, the method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The base trim must still run so the inherited resolutions array is handled along
            // with Any.
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyField);
        }
    }
}
