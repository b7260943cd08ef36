/*
 * Maps the ONVIF ReplayConfiguration type: a SessionTimeout string plus open-ended extension
 * elements and attributes. SessionTimeout is written before the Any elements. On read, a
 * SessionTimeout in the ONVIF namespace is stored. Each other element, including one of that name
 * in a foreign namespace, is appended to Any. Each attribute is appended to AnyAttr, both read
 * hooks always return true, and EndXmlRead passes both arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ReplayConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ReplayConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ReplayConfiguration : XmlContract
    {
        /// <summary>
        /// The timeout stays as its element text; nothing here converts it to a duration.
        /// </summary>
        private string sessionTimeoutField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string SessionTimeout
        {
            get { return this.sessionTimeoutField; }
            set { this.sessionTimeoutField = value; }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "ReplayConfiguration";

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
            // Written unconditionally, since there is no Specified flag to leave it out.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SessionTimeout", this.sessionTimeoutField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SessionTimeout":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sessionTimeoutField = reader.ReadElementText();
                    return true;
            }
            // Append gets the field by ref so it can store a new array in it.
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
