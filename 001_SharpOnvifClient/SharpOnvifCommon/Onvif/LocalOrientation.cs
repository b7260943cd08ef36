/*
 * Maps the LocalOrientation schema type to and from XML through the XmlContract overrides; its
 * pan, tilt and roll angles travel as optional float attributes. Each angle has a paired Specified
 * flag. Reading an angle sets its flag, and writing emits the angle only when the flag is true.
 * Attributes other than the three unqualified names are appended to AnyAttr, and
 * WriteXmlAttributes writes them out after the angles. EndXmlRead trims that array once all
 * attributes have been read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// LocalOrientation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("LocalOrientation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class LocalOrientation : XmlContract
    {
        private float panField;
        /// <summary>
        /// Set by ReadXmlAttribute when a pan attribute is present, but the pan setter never
        /// touches it. Assigning pan = 1.5 without also setting panSpecified therefore writes no
        /// pan attribute.
        /// </summary>
        private bool panFieldSpecified;
        private float tiltField;
        private bool tiltFieldSpecified;
        private float rollField;
        private bool rollFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlAttribute("pan")]
        public float pan
        {
            get { return this.panField; }
            set { this.panField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. With System.Xml.Serialization, a member
        /// pan paired with panSpecified follows the serializer's convention of emitting pan only
        /// when the flag is true.
        /// </summary>
        [XmlIgnore]
        public bool panSpecified
        {
            get { return this.panFieldSpecified; }
            set { this.panFieldSpecified = value; }
        }

        [XmlAttribute("tilt")]
        public float tilt
        {
            get { return this.tiltField; }
            set { this.tiltField = value; }
        }

        [XmlIgnore]
        public bool tiltSpecified
        {
            get { return this.tiltFieldSpecified; }
            set { this.tiltFieldSpecified = value; }
        }

        [XmlAttribute("roll")]
        public float roll
        {
            get { return this.rollField; }
            set { this.rollField = value; }
        }

        [XmlIgnore]
        public bool rollSpecified
        {
            get { return this.rollFieldSpecified; }
            set { this.rollFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "LocalOrientation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Each angle is checked on its own, so any subset of the three can be written.
            if (this.panFieldSpecified)
            {
                writer.WriteAttributeString(null, "pan", writer.ToXml(this.panField));
            }
            if (this.tiltFieldSpecified)
            {
                writer.WriteAttributeString(null, "tilt", writer.ToXml(this.tiltField));
            }
            if (this.rollFieldSpecified)
            {
                writer.WriteAttributeString(null, "roll", writer.ToXml(this.rollField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes with no namespace can match the declared names. A namespaced pan
            // attribute skips the switch and lands in AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "pan":
                        this.panField = reader.ToSingle(reader.AttributeValue);
                        this.panFieldSpecified = true;
                        return true;
                    case "tilt":
                        this.tiltField = reader.ToSingle(reader.AttributeValue);
                        this.tiltFieldSpecified = true;
                        return true;
                    case "roll":
                        this.rollField = reader.ToSingle(reader.AttributeValue);
                        this.rollFieldSpecified = true;
                        return true;
                }
            }
            // Anything the switch did not handle is appended to AnyAttr, including a declared name
            // that carries a namespace. The method returns true in every case.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Runs after reading ends. The array is passed by ref so Trim can replace it.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
