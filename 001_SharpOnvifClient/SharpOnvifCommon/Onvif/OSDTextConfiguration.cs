/*
 * Maps an ONVIF text overlay configuration to and from XML through the XmlContract hooks. The
 * unqualified IsPersistentText attribute is parsed as a boolean and flagged as present, and every
 * other attribute goes into a catch-all array. Child elements are matched by local name and the
 * ONVIF schema namespace, then stored as strings, a parsed integer, or nested OSDColor and
 * extension objects. Two Specified flags decide whether FontSize and IsPersistentText are written
 * at all. A value that is set without its flag is left out of the output.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OSDTextConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("OSDTextConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OSDTextConfiguration : XmlContract
    {
        private string typeField;
        private string dateFormatField;
        private string timeFormatField;
        private int fontSizeField;
        /// <summary>
        /// Set to true by ReadXmlElement when a FontSize element is parsed. The FontSize setter
        /// does not touch this flag, so code that assigns a size must also set FontSizeSpecified,
        /// or WriteXmlContent leaves the FontSize element out.
        /// </summary>
        private bool fontSizeFieldSpecified;
        private OSDColor fontColorField;
        private OSDColor backgroundColorField;
        private string plainTextField;
        private OSDTextConfigurationExtension extensionField;
        private bool isPersistentTextField;
        /// <summary>
        /// Set when ReadXmlAttribute parses an unqualified IsPersistentText. Assigning
        /// IsPersistentText alone does not set it, so the attribute is only written when this flag
        /// is true as well.
        /// </summary>
        private bool isPersistentTextFieldSpecified;
        /// <summary>
        /// Collects every attribute other than an unqualified IsPersistentText, including an
        /// attribute of that name in another namespace, so that WriteXmlAttributes can write it
        /// back.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlElement(Order = 1)]
        public string DateFormat
        {
            get { return this.dateFormatField; }
            set { this.dateFormatField = value; }
        }

        [XmlElement(Order = 2)]
        public string TimeFormat
        {
            get { return this.timeFormatField; }
            set { this.timeFormatField = value; }
        }

        [XmlElement(Order = 3)]
        public int FontSize
        {
            get { return this.fontSizeField; }
            set { this.fontSizeField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. It only gates whether FontSize is emitted,
        /// because an int of 0 cannot by itself mean that the value is absent.
        /// </summary>
        [XmlIgnore]
        public bool FontSizeSpecified
        {
            get { return this.fontSizeFieldSpecified; }
            set { this.fontSizeFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public OSDColor FontColor
        {
            get { return this.fontColorField; }
            set { this.fontColorField = value; }
        }

        [XmlElement(Order = 5)]
        public OSDColor BackgroundColor
        {
            get { return this.backgroundColorField; }
            set { this.backgroundColorField = value; }
        }

        [XmlElement(Order = 6)]
        public string PlainText
        {
            get { return this.plainTextField; }
            set { this.plainTextField = value; }
        }

        [XmlElement(Order = 7)]
        public OSDTextConfigurationExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("IsPersistentText")]
        public bool IsPersistentText
        {
            get { return this.isPersistentTextField; }
            set { this.isPersistentTextField = value; }
        }

        [XmlIgnore]
        public bool IsPersistentTextSpecified
        {
            get { return this.isPersistentTextFieldSpecified; }
            set { this.isPersistentTextFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "OSDTextConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.isPersistentTextFieldSpecified)
            {
                // ToXml turns the boolean into its XML text, and the null namespace matches the
                // unqualified name that ReadXmlAttribute checks for.
                writer.WriteAttributeString(null, "IsPersistentText", writer.ToXml(this.isPersistentTextField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes without a namespace can match IsPersistentText. A qualified
            // attribute with the same local name falls through to the catch-all array below.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "IsPersistentText":
                        this.isPersistentTextField = reader.ToBoolean(reader.AttributeValue);
                        this.isPersistentTextFieldSpecified = true;
                        return true;
                }
            }
            // This method returns true for every attribute after storing it, so no attribute is
            // ever rejected.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Elements are written in the sequence of their XmlElement Order values, 0 to 7. Type,
            // DateFormat, TimeFormat and PlainText are passed on without any check, while FontSize
            // is the only element gated on a flag.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Type", this.typeField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DateFormat", this.dateFormatField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TimeFormat", this.timeFormatField);
            if (this.fontSizeFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "FontSize", writer.ToXml(this.fontSizeField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "FontColor", this.fontColorField, "http://www.onvif.org/ver10/schema", "OSDColor");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "BackgroundColor", this.backgroundColorField, "http://www.onvif.org/ver10/schema", "OSDColor");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "PlainText", this.plainTextField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "OSDTextConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Type":
                    // Each case checks the namespace first. On a mismatch, break leaves the switch
                    // and the method reaches return false, so a Type element from another
                    // namespace is never stored in typeField.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each single-value field is plainly assigned, so if the same element appears
                    // twice, the later one overwrites the earlier value.
                    this.typeField = reader.ReadElementText();
                    return true;
                case "DateFormat":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dateFormatField = reader.ReadElementText();
                    return true;
                case "TimeFormat":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.timeFormatField = reader.ReadElementText();
                    return true;
                case "FontSize":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // reader.ToInt32 parses the element text. The flag is set only after that call
                    // returns, so FontSizeSpecified records that a value was actually read.
                    this.fontSizeField = reader.ToInt32(reader.ReadElementText());
                    this.fontSizeFieldSpecified = true;
                    return true;
                case "FontColor":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lambda lets the reader create the nested OSDColor. FontColor and
                    // BackgroundColor share this type but are kept in separate fields.
                    this.fontColorField = reader.ReadElementObject(() => new OSDColor());
                    return true;
                case "BackgroundColor":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.backgroundColorField = reader.ReadElementObject(() => new OSDColor());
                    return true;
                case "PlainText":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.plainTextField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new OSDTextConfigurationExtension());
                    return true;
            }
            // Unknown local names also end here, and since this class has no element catch-all,
            // such elements are not kept anywhere in the object.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the attribute array is passed to Trim. The element fields each hold a single
            // value set once per element read, so nothing else is trimmed.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
