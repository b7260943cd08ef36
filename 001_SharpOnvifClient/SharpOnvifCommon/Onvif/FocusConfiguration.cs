/*
 * Maps a focus setting (auto-focus mode, default speed, near limit and far limit) to and from XML
 * in the ONVIF schema namespace. All four values are plain fields with no presence flags. Writing
 * therefore always emits all four elements, while reading sets only the ones present and leaves
 * the rest at their defaults. Every attribute on the element, whatever its name, is kept as a raw
 * XmlAttribute in anyAttrField so WriteXmlAttributes can write it back. EndXmlRead passes that
 * array to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FocusConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FocusConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FocusConfiguration : XmlContract
    {
        private AutoFocusMode autoFocusModeField;
        private float defaultSpeedField;
        private float nearLimitField;
        private float farLimitField;
        /// <summary>
        /// Collects every attribute read from the element, since this type declares no named
        /// attributes of its own.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public AutoFocusMode AutoFocusMode
        {
            get { return this.autoFocusModeField; }
            set { this.autoFocusModeField = value; }
        }

        [XmlElement(Order = 1)]
        public float DefaultSpeed
        {
            get { return this.defaultSpeedField; }
            set { this.defaultSpeedField = value; }
        }

        [XmlElement(Order = 2)]
        public float NearLimit
        {
            get { return this.nearLimitField; }
            set { this.nearLimitField = value; }
        }

        [XmlElement(Order = 3)]
        public float FarLimit
        {
            get { return this.farLimitField; }
            set { this.farLimitField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "FocusConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Re-emits the captured attributes, so unknown attributes survive a read followed by a
            // write.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Returns true for each attribute, so this type never reports an attribute as
            // unmatched.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The order AutoFocusMode, DefaultSpeed, NearLimit, FarLimit follows the Order values
            // on the properties.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AutoFocusMode", EnumXml.ToXml(this.autoFocusModeField));
            // With no Specified flag, a speed that was never set is written as 0 instead of being
            // left out.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DefaultSpeed", writer.ToXml(this.defaultSpeedField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "NearLimit", writer.ToXml(this.nearLimitField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "FarLimit", writer.ToXml(this.farLimitField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AutoFocusMode":
                    // Any of the four element names in another namespace ends the switch and
                    // returns false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.autoFocusModeField = EnumXml.ParseAutoFocusMode(reader.ReadElementText());
                    return true;
                case "DefaultSpeed":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The text is converted with reader.ToSingle. A repeated element overwrites
                    // the earlier value.
                    this.defaultSpeedField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "NearLimit":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nearLimitField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "FarLimit":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.farLimitField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
