/*
 * Lists what a device offers for image OSDs: selectable image paths as repeated elements, an
 * extension element, the attributes FormatsSupported, MaxSize, MaxWidth and MaxHeight, and open
 * attributes. Each of the three integer attributes pairs with a Specified flag. Reading the
 * attribute sets its flag, and writing emits the attribute only when the flag is set. Unqualified
 * attributes are matched by name, and anything else goes to the open array. EndXmlRead hands the
 * image path and open attribute arrays to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OSDImgOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("OSDImgOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OSDImgOptions : XmlContract
    {
        private string[] imagePathField;
        private OSDImgOptionsExtension extensionField;
        /// <summary>
        /// A list parsed from a single attribute value by reader.SplitList and joined back by
        /// writer.JoinList on write.
        /// </summary>
        private string[] formatsSupportedField;
        private int maxSizeField;
        /// <summary>
        /// Assigning MaxSize alone does not set this flag. The attribute is not written until
        /// MaxSizeSpecified is also true, so a MaxSize of 0 can be told apart from an absent
        /// attribute.
        /// </summary>
        private bool maxSizeFieldSpecified;
        private int maxWidthField;
        private bool maxWidthFieldSpecified;
        private int maxHeightField;
        private bool maxHeightFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlElement("ImagePath", Order = 0)]
        public string[] ImagePath
        {
            get { return this.imagePathField; }
            set { this.imagePathField = value; }
        }

        [XmlElement(Order = 1)]
        public OSDImgOptionsExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("FormatsSupported")]
        public string[] FormatsSupported
        {
            get { return this.formatsSupportedField; }
            set { this.formatsSupportedField = value; }
        }

        [XmlAttribute("MaxSize")]
        public int MaxSize
        {
            get { return this.maxSizeField; }
            set { this.maxSizeField = value; }
        }

        /// <summary>
        /// Marked XmlIgnore so XmlSerializer does not treat the flag as an attribute of its own.
        /// </summary>
        [XmlIgnore]
        public bool MaxSizeSpecified
        {
            get { return this.maxSizeFieldSpecified; }
            set { this.maxSizeFieldSpecified = value; }
        }

        [XmlAttribute("MaxWidth")]
        public int MaxWidth
        {
            get { return this.maxWidthField; }
            set { this.maxWidthField = value; }
        }

        [XmlIgnore]
        public bool MaxWidthSpecified
        {
            get { return this.maxWidthFieldSpecified; }
            set { this.maxWidthFieldSpecified = value; }
        }

        [XmlAttribute("MaxHeight")]
        public int MaxHeight
        {
            get { return this.maxHeightField; }
            set { this.maxHeightField = value; }
        }

        [XmlIgnore]
        public bool MaxHeightSpecified
        {
            get { return this.maxHeightFieldSpecified; }
            set { this.maxHeightFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "OSDImgOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // FormatsSupported has no flag and is passed to the writer every time. The array is
            // first joined into one attribute value.
            writer.WriteAttributeString(null, "FormatsSupported", writer.JoinList(this.formatsSupportedField));
            // Each optional integer is written only when its flag is set. A MaxSize of 0 with the
            // flag true is still passed to the writer.
            if (this.maxSizeFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxSize", writer.ToXml(this.maxSizeField));
            }
            if (this.maxWidthFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxWidth", writer.ToXml(this.maxWidthField));
            }
            if (this.maxHeightFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxHeight", writer.ToXml(this.maxHeightField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes with no namespace are matched by name. A qualified attribute named
            // MaxSize skips the switch and is kept in the open array.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "FormatsSupported":
                        // reader.SplitList turns one attribute value into the array. A second
                        // FormatsSupported attribute would replace the first.
                        this.formatsSupportedField = reader.SplitList(reader.AttributeValue);
                        return true;
                    case "MaxSize":
                        // Reading the value also sets the flag, so after a read the attribute is
                        // written back.
                        this.maxSizeField = reader.ToInt32(reader.AttributeValue);
                        this.maxSizeFieldSpecified = true;
                        return true;
                    case "MaxWidth":
                        this.maxWidthField = reader.ToInt32(reader.AttributeValue);
                        this.maxWidthFieldSpecified = true;
                        return true;
                    case "MaxHeight":
                        this.maxHeightField = reader.ToInt32(reader.AttributeValue);
                        this.maxHeightFieldSpecified = true;
                        return true;
                }
            }
            // Unqualified names not listed above also fall through to here, so this method always
            // returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.imagePathField != null)
            {
                // Writes one ImagePath element per entry, in order. A null array writes none.
                foreach (string item in this.imagePathField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "ImagePath", item);
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "OSDImgOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ImagePath":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each ImagePath element adds an entry, so two elements give a two-entry
                    // array.
                    reader.Append(ref this.imagePathField, reader.ReadElementText());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new OSDImgOptionsExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays that Append can grow are passed to Trim once reading ends.
            reader.Trim(ref this.imagePathField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
