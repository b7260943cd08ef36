/*
 * Holds a wsn/t-1 Documentation element as mixed content: its text plus any child elements, kept
 * as raw XmlElement nodes. Writing emits the text first and then the elements. Reading collects
 * every child element into one array, and only when reading ends is that array trimmed and the
 * text taken into valueField.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Documentation in http://docs.oasis-open.org/wsn/t-1.
    /// </summary>
    [XmlType("Documentation", Namespace = "http://docs.oasis-open.org/wsn/t-1")]
    public class Documentation : XmlContract
    {
        private string valueField;
        private XmlElement[] anyField;

        [XmlText]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "Documentation";

        protected override string XmlTypeNamespace => "http://docs.oasis-open.org/wsn/t-1";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteString(this.valueField);
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Every child element is accepted whatever its name or namespace, so this method never
        /// returns false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            this.valueField = reader.ReadElementText();
        }
    }
}
