/*
 * Converts WhiteBalance20 to and from XML. Mode is always written, while CrGain and CbGain each
 * depend on a Specified flag that reading sets. An optional WhiteBalance20Extension is read and
 * written through its own contract. Every attribute is kept as raw in AnyAttr, and unknown child
 * elements are reported as not handled. EndXmlRead passes only the attribute array to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// WhiteBalance20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("WhiteBalance20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class WhiteBalance20 : XmlContract
    {
        private WhiteBalanceMode modeField;
        private float crGainField;
        /// <summary>
        /// Decides whether CrGain is written. Without it, a gain of 0 and a missing gain would look
        /// the same. cbGainFieldSpecified works the same way for CbGain.
        /// </summary>
        private bool crGainFieldSpecified;
        private float cbGainField;
        private bool cbGainFieldSpecified;
        private WhiteBalance20Extension extensionField;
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

        [XmlIgnore]
        public bool CrGainSpecified
        {
            get { return this.crGainFieldSpecified; }
            set { this.crGainFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public float CbGain
        {
            get { return this.cbGainField; }
            set { this.cbGainField = value; }
        }

        [XmlIgnore]
        public bool CbGainSpecified
        {
            get { return this.cbGainFieldSpecified; }
            set { this.cbGainFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public WhiteBalance20Extension Extension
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

        protected override string XmlTypeName => "WhiteBalance20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// No typed attributes are defined, so only raw attributes kept from reading or assignment
        /// are written.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Always returns true. Every attribute is appended to anyAttrField.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Mode has no Specified flag, so it is always emitted, as AUTO when it was never set.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            // Setting CrGain to 1.5 without setting CrGainSpecified writes no CrGain element. Both
            // the value and the flag must be set.
            if (this.crGainFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "CrGain", writer.ToXml(this.crGainField));
            }
            if (this.cbGainFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "CbGain", writer.ToXml(this.cbGainField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "WhiteBalance20Extension");
        }

        /// <summary>
        /// A matching name in another namespace breaks out to the false return. Repeated elements
        /// overwrite the earlier value.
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
                    this.crGainField = reader.ToSingle(reader.ReadElementText());
                    // Marks the gain as present, so a value read from XML is written back on the
                    // next serialisation. CbGain below sets its own flag the same way.
                    this.crGainFieldSpecified = true;
                    return true;
                case "CbGain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.cbGainField = reader.ToSingle(reader.ReadElementText());
                    this.cbGainFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The nested extension reads its own children through its own ReadXmlElement
                    // override.
                    this.extensionField = reader.ReadElementObject(() => new WhiteBalance20Extension());
                    return true;
            }
            // There is no catch-all for elements, so unmatched children are reported as not
            // handled.
            return false;
        }

        /// <summary>
        /// anyAttrField is the only array grown by Append in this type, so it is the only one
        /// passed to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
