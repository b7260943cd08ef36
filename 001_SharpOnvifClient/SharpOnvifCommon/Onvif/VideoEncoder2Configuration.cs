/*
 * Maps the ONVIF schema VideoEncoder2Configuration, which extends ConfigurationEntity with an
 * encoder's settings. The encoding name, resolution, rate control, multicast and quality are child
 * elements; GovLength, AnchorFrameDistance, Profile and GuaranteedFrameRate are attributes. Each
 * override calls the ConfigurationEntity version first, so inherited attributes and elements are
 * written, and claimed on reading, before the ones declared here. Optional numeric and boolean
 * attributes each pair with a Specified flag that reading sets and writing checks. Unrecognized
 * attributes and elements are kept in AnyAttr and Any, written back out, and trimmed by EndXmlRead
 * after reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoEncoder2Configuration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoEncoder2Configuration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoEncoder2Configuration : ConfigurationEntity
    {
        private string encodingField;
        private VideoResolution2 resolutionField;
        private VideoRateControl2 rateControlField;
        private MulticastConfiguration multicastField;
        private float qualityField;
        private int govLengthField;
        /// <summary>
        /// ReadXmlAttribute sets this when it parses a GovLength attribute. WriteXmlAttributes
        /// writes GovLength only while this is true, so assigning GovLength alone has no effect on
        /// output.
        /// </summary>
        private bool govLengthFieldSpecified;
        private int anchorFrameDistanceField;
        private bool anchorFrameDistanceFieldSpecified;
        private string profileField;
        private bool guaranteedFrameRateField;
        /// <summary>
        /// While this flag is clear, no GuaranteedFrameRate attribute is written, whether the field
        /// is true or false. Reading sets the flag, so a parsed false is still written back as
        /// false.
        /// </summary>
        private bool guaranteedFrameRateFieldSpecified;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Encoding
        {
            get { return this.encodingField; }
            set { this.encodingField = value; }
        }

        [XmlElement(Order = 1)]
        public VideoResolution2 Resolution
        {
            get { return this.resolutionField; }
            set { this.resolutionField = value; }
        }

        [XmlElement(Order = 2)]
        public VideoRateControl2 RateControl
        {
            get { return this.rateControlField; }
            set { this.rateControlField = value; }
        }

        [XmlElement(Order = 3)]
        public MulticastConfiguration Multicast
        {
            get { return this.multicastField; }
            set { this.multicastField = value; }
        }

        [XmlElement(Order = 4)]
        public float Quality
        {
            get { return this.qualityField; }
            set { this.qualityField = value; }
        }

        [XmlAnyElement(Order = 5)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("GovLength")]
        public int GovLength
        {
            get { return this.govLengthField; }
            set { this.govLengthField = value; }
        }

        [XmlIgnore]
        public bool GovLengthSpecified
        {
            get { return this.govLengthFieldSpecified; }
            set { this.govLengthFieldSpecified = value; }
        }

        [XmlAttribute("AnchorFrameDistance")]
        public int AnchorFrameDistance
        {
            get { return this.anchorFrameDistanceField; }
            set { this.anchorFrameDistanceField = value; }
        }

        [XmlIgnore]
        public bool AnchorFrameDistanceSpecified
        {
            get { return this.anchorFrameDistanceFieldSpecified; }
            set { this.anchorFrameDistanceFieldSpecified = value; }
        }

        [XmlAttribute("Profile")]
        public string Profile
        {
            get { return this.profileField; }
            set { this.profileField = value; }
        }

        [XmlAttribute("GuaranteedFrameRate")]
        public bool GuaranteedFrameRate
        {
            get { return this.guaranteedFrameRateField; }
            set { this.guaranteedFrameRateField = value; }
        }

        [XmlIgnore]
        public bool GuaranteedFrameRateSpecified
        {
            get { return this.guaranteedFrameRateFieldSpecified; }
            set { this.guaranteedFrameRateFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "VideoEncoder2Configuration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Inherited attributes come first, the declared ones follow, and the extra attributes
            // go last.
            base.WriteXmlAttributes(writer);
            if (this.govLengthFieldSpecified)
            {
                writer.WriteAttributeString(null, "GovLength", writer.ToXml(this.govLengthField));
            }
            if (this.anchorFrameDistanceFieldSpecified)
            {
                writer.WriteAttributeString(null, "AnchorFrameDistance", writer.ToXml(this.anchorFrameDistanceField));
            }
            // Profile has no flag and is handed to the writer on every call, null included.
            writer.WriteAttributeString(null, "Profile", this.profileField);
            if (this.guaranteedFrameRateFieldSpecified)
            {
                writer.WriteAttributeString(null, "GuaranteedFrameRate", writer.ToXml(this.guaranteedFrameRateField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // Only unqualified names are matched. A GovLength attribute in a namespace skips the
            // switch.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "GovLength":
                        // For GovLength="30" this stores 30 and marks it present. The value is
                        // converted with reader.ToInt32 before the flag is set.
                        this.govLengthField = reader.ToInt32(reader.AttributeValue);
                        this.govLengthFieldSpecified = true;
                        return true;
                    case "AnchorFrameDistance":
                        this.anchorFrameDistanceField = reader.ToInt32(reader.AttributeValue);
                        this.anchorFrameDistanceFieldSpecified = true;
                        return true;
                    case "Profile":
                        this.profileField = reader.AttributeValue;
                        return true;
                    case "GuaranteedFrameRate":
                        // GuaranteedFrameRate is parsed with reader.ToBoolean. The flag is set
                        // even when the parsed value is false.
                        this.guaranteedFrameRateField = reader.ToBoolean(reader.AttributeValue);
                        this.guaranteedFrameRateFieldSpecified = true;
                        return true;
                }
            }
            // Namespaced attributes, and unqualified names other than the four above, reach this
            // line and are kept in AnyAttr, so the method never returns false.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Inherited child elements are written ahead of Encoding. After that, the order
            // follows the declared Order 0 to 5.
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Encoding", this.encodingField);
            // The last two arguments give the type name VideoResolution2 rather than the element
            // name Resolution.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Resolution", this.resolutionField, "http://www.onvif.org/ver10/schema", "VideoResolution2");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "RateControl", this.rateControlField, "http://www.onvif.org/ver10/schema", "VideoRateControl2");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Multicast", this.multicastField, "http://www.onvif.org/ver10/schema", "MulticastConfiguration");
            // Quality has no flag, so it is written on every call, as 0 when never set.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Quality", writer.ToXml(this.qualityField));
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
                case "Encoding":
                    // An Encoding element from another namespace is not treated as the encoder's
                    // encoding. Breaking out of the switch sends it to Any.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.encodingField = reader.ReadElementText();
                    return true;
                case "Resolution":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lambda creates the VideoResolution2 to fill. A repeated
                    // Resolution replaces the earlier one.
                    this.resolutionField = reader.ReadElementObject(() => new VideoResolution2());
                    return true;
                case "RateControl":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.rateControlField = reader.ReadElementObject(() => new VideoRateControl2());
                    return true;
                case "Multicast":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Multicast, like Resolution and RateControl, is parsed into a new
                    // MulticastConfiguration object through ReadElementObject.
                    this.multicastField = reader.ReadElementObject(() => new MulticastConfiguration());
                    return true;
                case "Quality":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Quality text goes through reader.ToSingle. Elements are accepted in any
                    // order.
                    this.qualityField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
            // Anything not claimed by the base class or the switch is kept as an XmlElement, so an
            // unknown child is never rejected.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            base.EndXmlRead(reader);
            // Trim runs after the base class finishes and after the last Append into either array.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
