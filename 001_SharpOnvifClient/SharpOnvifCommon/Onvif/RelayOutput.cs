/*
 * Maps the ONVIF RelayOutput type: a DeviceEntity with a Properties settings child plus open-ended
 * extra elements and attributes. Each override calls the DeviceEntity version first. Inherited
 * attributes and content are therefore written before this type's own, and the base gets first
 * claim on each incoming attribute or element. Whatever the base does not claim is read as
 * Properties or appended to Any or AnyAttr, so both read hooks always return true. After the base
 * finishes, EndXmlRead passes both arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RelayOutput in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RelayOutput", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RelayOutput : DeviceEntity
    {
        private RelayOutputSettings propertiesField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public RelayOutputSettings Properties
        {
            get { return this.propertiesField; }
            set { this.propertiesField = value; }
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

        protected override string XmlTypeName => "RelayOutput";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // Each attribute the base leaves unclaimed is appended to AnyAttr.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Base content goes first so inherited elements precede Properties and the extension
            // elements in document order.
            base.WriteXmlContent(writer);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Properties", this.propertiesField, "http://www.onvif.org/ver10/schema", "RelayOutputSettings");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "Properties":
                    // A Properties element from another namespace breaks out of the switch and
                    // falls through to the Any array instead of being rejected.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.propertiesField = reader.ReadElementObject(() => new RelayOutputSettings());
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
