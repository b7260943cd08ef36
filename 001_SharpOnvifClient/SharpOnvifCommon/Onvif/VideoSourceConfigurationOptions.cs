/*
 * Converts VideoSourceConfigurationOptions to and from XML, covering both its child elements and
 * its attributes. The attribute pass reads and writes MaximumNumberOfProfiles, which is paired
 * with a Specified flag, and keeps every other attribute in AnyAttr. The element pass handles
 * BoundsRange, a repeated VideoSourceTokensAvailable string list, and Extension. Unknown child
 * elements are reported as not handled. EndXmlRead calls Trim on the two arrays that Append fills
 * while reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoSourceConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoSourceConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoSourceConfigurationOptions : XmlContract
    {
        private IntRectangleRange boundsRangeField;
        private string[] videoSourceTokensAvailableField;
        private VideoSourceConfigurationOptionsExtension extensionField;
        private int maximumNumberOfProfilesField;
        /// <summary>
        /// Sets whether MaximumNumberOfProfiles is written. Because an int cannot be null, a value
        /// of 0 cannot be told apart from an absent attribute without this flag.
        /// </summary>
        private bool maximumNumberOfProfilesFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public IntRectangleRange BoundsRange
        {
            get { return this.boundsRangeField; }
            set { this.boundsRangeField = value; }
        }

        [XmlElement("VideoSourceTokensAvailable", Order = 1)]
        public string[] VideoSourceTokensAvailable
        {
            get { return this.videoSourceTokensAvailableField; }
            set { this.videoSourceTokensAvailableField = value; }
        }

        [XmlElement(Order = 2)]
        public VideoSourceConfigurationOptionsExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("MaximumNumberOfProfiles")]
        public int MaximumNumberOfProfiles
        {
            get { return this.maximumNumberOfProfilesField; }
            set { this.maximumNumberOfProfilesField = value; }
        }

        /// <summary>
        /// Marked XmlIgnore so the flag never becomes its own attribute. It only controls whether
        /// MaximumNumberOfProfiles is emitted.
        /// </summary>
        [XmlIgnore]
        public bool MaximumNumberOfProfilesSpecified
        {
            get { return this.maximumNumberOfProfilesFieldSpecified; }
            set { this.maximumNumberOfProfilesFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "VideoSourceConfigurationOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The attribute is skipped unless the flag is true. Setting MaximumNumberOfProfiles to
            // 4 without setting the flag writes nothing.
            if (this.maximumNumberOfProfilesFieldSpecified)
            {
                // A null namespace writes the attribute unqualified. This matches the read side,
                // which only recognises the name when NamespaceUri is empty.
                writer.WriteAttributeString(null, "MaximumNumberOfProfiles", writer.ToXml(this.maximumNumberOfProfilesField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Always returns true, so every attribute is consumed here, either into the typed field or
        /// into anyAttrField.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attributes can match the typed field. A MaximumNumberOfProfiles
            // attribute carrying a namespace prefix is kept in AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "MaximumNumberOfProfiles":
                        this.maximumNumberOfProfilesField = reader.ToInt32(reader.AttributeValue);
                        // Reading the attribute sets the flag, so a value read from XML is written
                        // back out even when it is 0.
                        this.maximumNumberOfProfilesFieldSpecified = true;
                        return true;
                }
            }
            // Any attribute that does not match, including a namespaced attribute with the same
            // local name, is stored as raw.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "BoundsRange", this.boundsRangeField, "http://www.onvif.org/ver10/schema", "IntRectangleRange");
            // A null token array writes no elements. Each string becomes its own
            // VideoSourceTokensAvailable element, written in array order.
            if (this.videoSourceTokensAvailableField != null)
            {
                foreach (string item in this.videoSourceTokensAvailableField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "VideoSourceTokensAvailable", item);
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "VideoSourceConfigurationOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "BoundsRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.boundsRangeField = reader.ReadElementObject(() => new IntRectangleRange());
                    return true;
                case "VideoSourceTokensAvailable":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Tokens are taken as element text and added one by one. A repeated element
                    // therefore adds an entry instead of replacing the earlier one.
                    reader.Append(ref this.videoSourceTokensAvailableField, reader.ReadElementText());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second Extension element replaces the first. BoundsRange behaves the same
                    // way.
                    this.extensionField = reader.ReadElementObject(() => new VideoSourceConfigurationOptionsExtension());
                    return true;
            }
            // Unmatched child elements, including known names in a foreign namespace, are reported
            // as not handled because there is no Any array for elements.
            return false;
        }

        /// <summary>
        /// Trim runs once reading is finished, on the token array and the attribute array that
        /// Append filled.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.videoSourceTokensAvailableField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
