/*
 * Describes the noise reduction options of a device as XML: a boolean Level element in the ONVIF
 * namespace, plus extra elements and attributes kept as raw XML. In NoiseReduction, Level is a
 * float value. Here it is a bool, parsed with ToBoolean; the read and write paths otherwise mirror
 * that type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NoiseReductionOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NoiseReductionOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NoiseReductionOptions : XmlContract
    {
        /// <summary>
        /// A flag rather than a level value: it is written and read as a boolean.
        /// </summary>
        private bool levelField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool Level
        {
            get { return this.levelField; }
            set { this.levelField = value; }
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

        protected override string XmlTypeName => "NoiseReductionOptions";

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
            // Always written, so an unset instance emits Level as false.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Level", writer.ToXml(this.levelField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Level":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated Level overwrites the earlier one. A Level from another namespace
                    // skips this case and ends up in anyField below.
                    this.levelField = reader.ToBoolean(reader.ReadElementText());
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
