/*
 * Maps a receiver element, a token plus a nested ReceiverConfiguration, to and from XML through
 * the XmlContract read and write hooks. Writing emits Token, Configuration and the extra elements
 * in their declared Order, and writes the extra attributes. Reading dispatches each child by local
 * name and namespace and sends everything unmatched into the Any array. EndXmlRead then trims both
 * catch-all arrays after the last child and attribute.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Receiver in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Receiver", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Receiver : XmlContract
    {
        private string tokenField;
        private ReceiverConfiguration configurationField;
        private XmlElement[] anyField;
        /// <summary>
        /// Every attribute on the element ends up here, because this type declares no named
        /// attributes.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Token
        {
            get { return this.tokenField; }
            set { this.tokenField = value; }
        }

        [XmlElement(Order = 1)]
        public ReceiverConfiguration Configuration
        {
            get { return this.configurationField; }
            set { this.configurationField = value; }
        }

        [XmlAnyElement(Order = 2)]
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

        protected override string XmlTypeName => "Receiver";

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
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Token", this.tokenField);
            // The trailing pair names the schema type ReceiverConfiguration, which differs from
            // the element name Configuration.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Configuration", this.configurationField, "http://www.onvif.org/ver10/schema", "ReceiverConfiguration");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Element order is not enforced: a Configuration that comes before Token is still
            // assigned, and a repeated Token overwrites the earlier value.
            switch (reader.LocalName)
            {
                case "Token":
                    // A Token element from another namespace breaks out of the switch and is kept
                    // in Any instead of setting the token.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tokenField = reader.ReadElementText();
                    return true;
                case "Configuration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lets the reader build a fresh ReceiverConfiguration for the
                    // nested element, and assigning it replaces any earlier instance.
                    this.configurationField = reader.ReadElementObject(() => new ReceiverConfiguration());
                    return true;
            }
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
