/*
 * Reads and writes the schema's VideoRateControl2: a float frame rate and an int bitrate as
 * ordered child elements, an optional ConstantBitRate attribute, and catch-all arrays for unknown
 * elements and attributes. The attribute is written only when its Specified flag is set, and
 * reading it sets that flag. A round trip therefore keeps the difference between an absent
 * attribute and one that is false. Elements other than the two schema-namespace limits, and
 * attributes other than an unqualified ConstantBitRate, are appended to the arrays, which
 * EndXmlRead trims after the element is read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoRateControl2 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoRateControl2", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoRateControl2 : XmlContract
    {
        private float frameRateLimitField;
        private int bitrateLimitField;
        private bool constantBitRateField;
        /// <summary>
        /// Controls whether ConstantBitRate is emitted; with this flag unset, no attribute is
        /// written, whatever the value.
        /// </summary>
        private bool constantBitRateFieldSpecified;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public float FrameRateLimit
        {
            get { return this.frameRateLimitField; }
            set { this.frameRateLimitField = value; }
        }

        [XmlElement(Order = 1)]
        public int BitrateLimit
        {
            get { return this.bitrateLimitField; }
            set { this.bitrateLimitField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("ConstantBitRate")]
        public bool ConstantBitRate
        {
            get { return this.constantBitRateField; }
            set { this.constantBitRateField = value; }
        }

        /// <summary>
        /// Not serialized itself; callers must set it true after assigning ConstantBitRate, or the
        /// value is dropped on write.
        /// </summary>
        [XmlIgnore]
        public bool ConstantBitRateSpecified
        {
            get { return this.constantBitRateFieldSpecified; }
            set { this.constantBitRateFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "VideoRateControl2";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.constantBitRateFieldSpecified)
            {
                // Written with a null namespace, matching the read side, which recognises the
                // attribute only when it has no namespace.
                writer.WriteAttributeString(null, "ConstantBitRate", writer.ToXml(this.constantBitRateField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attributes are checked by name; a ConstantBitRate carrying a
            // namespace is kept with the unknown attributes.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "ConstantBitRate":
                        // Parsed with the reader's ToBoolean before the flag is set, so
                        // ConstantBitRate="true" leaves both the value and the flag true.
                        this.constantBitRateField = reader.ToBoolean(reader.AttributeValue);
                        this.constantBitRateFieldSpecified = true;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // FrameRateLimit is a float here, written through ToXml with a float and read back
            // with ToSingle, unlike the int in VideoRateControl.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "FrameRateLimit", writer.ToXml(this.frameRateLimitField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "BitrateLimit", writer.ToXml(this.bitrateLimitField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "FrameRateLimit":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.frameRateLimitField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "BitrateLimit":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.bitrateLimitField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            // Any child not matched above, including a limit in another namespace, lands in Any,
            // so this method never returns false.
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
