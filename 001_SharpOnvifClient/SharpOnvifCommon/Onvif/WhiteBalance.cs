/*
 * Converts WhiteBalance to and from XML. It writes Mode, CrGain and CbGain as element text and
 * keeps every attribute as raw in AnyAttr. None of the three values has a Specified flag, so all
 * three are always written. A default instance writes Mode AUTO, the first enum member, and 0 for
 * both gains. Unknown child elements are reported as not handled, and the attribute array is
 * passed to Trim when reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// WhiteBalance in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("WhiteBalance", Namespace = "http://www.onvif.org/ver10/schema")]
    public class WhiteBalance : XmlContract
    {
        /// <summary>
        /// An enum field defaults to its first member, so an unset Mode is AUTO and is still
        /// written.
        /// </summary>
        private WhiteBalanceMode modeField;
        private float crGainField;
        private float cbGainField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public WhiteBalanceMode Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public float CrGain
        {
            get { return this.crGainField; }
            set { this.crGainField = value; }
        }

        [XmlElement(Order = 2)]
        public float CbGain
        {
            get { return this.cbGainField; }
            set { this.cbGainField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "WhiteBalance";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// No typed attributes exist here, so only the stored raw attributes are written back.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Always returns true. Every attribute, whatever its name or namespace, is appended to
        /// anyAttrField.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Writes all three elements unconditionally. Because there is no Specified flag, a gain
        /// that was never read or set is written as 0.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "CrGain", writer.ToXml(this.crGainField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "CbGain", writer.ToXml(this.cbGainField));
        }

        /// <summary>
        /// A later duplicate of Mode, CrGain or CbGain overwrites the earlier value. A known name
        /// in another namespace breaks out to the false return.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.modeField = EnumXml.ParseWhiteBalanceMode(reader.ReadElementText());
                    return true;
                case "CrGain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Element text is converted to a float by the reader. CbGain below is handled
                    // the same way.
                    this.crGainField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "CbGain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.cbGainField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
            // There is no catch-all for elements here, so anything not matched is reported as not
            // handled.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
