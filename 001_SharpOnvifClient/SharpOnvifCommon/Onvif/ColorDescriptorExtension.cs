/*
 * Serves as an open extension block for a color descriptor, holding every child element as a raw
 * XmlElement. ReadXmlElement accepts each child regardless of name or namespace, appends it to Any
 * and always returns true. WriteXmlContent writes the array back out, and EndXmlRead trims it
 * after reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ColorDescriptorExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ColorDescriptorExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ColorDescriptorExtension : XmlContract
    {
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "ColorDescriptorExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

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
        }
    }
}
