/*
 * Maps the ONVIF schema VideoEncoder2ConfigurationOptions, which describes what one encoding
 * supports. Quality and bitrate ranges and the available resolutions are child elements; there are
 * also several list-valued and optional attributes. List attributes are held as arrays, written as
 * one attribute string with writer.JoinList, and read back with reader.SplitList and
 * Array.ConvertAll. ResolutionsAvailable repeats as one element per item and is passed to
 * reader.Append while reading, as are the unknown elements and attributes collected into Any and
 * AnyAttr. EndXmlRead passes all three appended arrays through reader.Trim once reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoEncoder2ConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoEncoder2ConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoEncoder2ConfigurationOptions : XmlContract
    {
        private string encodingField;
        private FloatRange qualityRangeField;
        private VideoResolution2[] resolutionsAvailableField;
        private IntRange bitrateRangeField;
        /// <summary>
        /// This is a list-valued attribute. Null means no list, and an assigned array is written as
        /// one joined string.
        /// </summary>
        private int[] govLengthRangeField;
        private float[] frameRatesSupportedField;
        private string[] profilesSupportedField;
        private bool constantBitRateSupportedField;
        /// <summary>
        /// Set when ConstantBitRateSupported is read. WriteXmlAttributes emits that attribute only
        /// while this is true.
        /// </summary>
        private bool constantBitRateSupportedFieldSpecified;
        private bool guaranteedFrameRateSupportedField;
        private bool guaranteedFrameRateSupportedFieldSpecified;
        private int maxAnchorFrameDistanceField;
        /// <summary>
        /// Paired with MaxAnchorFrameDistance. While this is false, that attribute is left out on
        /// write even if the value is nonzero.
        /// </summary>
        private bool maxAnchorFrameDistanceFieldSpecified;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Encoding
        {
            get { return this.encodingField; }
            set { this.encodingField = value; }
        }

        [XmlElement(Order = 1)]
        public FloatRange QualityRange
        {
            get { return this.qualityRangeField; }
            set { this.qualityRangeField = value; }
        }

        [XmlElement("ResolutionsAvailable", Order = 2)]
        public VideoResolution2[] ResolutionsAvailable
        {
            get { return this.resolutionsAvailableField; }
            set { this.resolutionsAvailableField = value; }
        }

        [XmlElement(Order = 3)]
        public IntRange BitrateRange
        {
            get { return this.bitrateRangeField; }
            set { this.bitrateRangeField = value; }
        }

        [XmlAnyElement(Order = 4)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("GovLengthRange")]
        public int[] GovLengthRange
        {
            get { return this.govLengthRangeField; }
            set { this.govLengthRangeField = value; }
        }

        [XmlAttribute("FrameRatesSupported")]
        public float[] FrameRatesSupported
        {
            get { return this.frameRatesSupportedField; }
            set { this.frameRatesSupportedField = value; }
        }

        [XmlAttribute("ProfilesSupported")]
        public string[] ProfilesSupported
        {
            get { return this.profilesSupportedField; }
            set { this.profilesSupportedField = value; }
        }

        [XmlAttribute("ConstantBitRateSupported")]
        public bool ConstantBitRateSupported
        {
            get { return this.constantBitRateSupportedField; }
            set { this.constantBitRateSupportedField = value; }
        }

        [XmlIgnore]
        public bool ConstantBitRateSupportedSpecified
        {
            get { return this.constantBitRateSupportedFieldSpecified; }
            set { this.constantBitRateSupportedFieldSpecified = value; }
        }

        [XmlAttribute("GuaranteedFrameRateSupported")]
        public bool GuaranteedFrameRateSupported
        {
            get { return this.guaranteedFrameRateSupportedField; }
            set { this.guaranteedFrameRateSupportedField = value; }
        }

        [XmlIgnore]
        public bool GuaranteedFrameRateSupportedSpecified
        {
            get { return this.guaranteedFrameRateSupportedFieldSpecified; }
            set { this.guaranteedFrameRateSupportedFieldSpecified = value; }
        }

        [XmlAttribute("MaxAnchorFrameDistance")]
        public int MaxAnchorFrameDistance
        {
            get { return this.maxAnchorFrameDistanceField; }
            set { this.maxAnchorFrameDistanceField = value; }
        }

        [XmlIgnore]
        public bool MaxAnchorFrameDistanceSpecified
        {
            get { return this.maxAnchorFrameDistanceFieldSpecified; }
            set { this.maxAnchorFrameDistanceFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "VideoEncoder2ConfigurationOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // A null array is passed on as null. Otherwise each element is converted with
            // writer.ToXml, and JoinList joins the results into one attribute value.
            writer.WriteAttributeString(null, "GovLengthRange", (this.govLengthRangeField == null ? null : writer.JoinList(Array.ConvertAll(this.govLengthRangeField, writer.ToXml))));
            // The same null check and convert-then-join path applies to the float frame rates.
            writer.WriteAttributeString(null, "FrameRatesSupported", (this.frameRatesSupportedField == null ? null : writer.JoinList(Array.ConvertAll(this.frameRatesSupportedField, writer.ToXml))));
            // Profiles are already strings, so the array goes straight to JoinList, null or not,
            // without a ConvertAll step.
            writer.WriteAttributeString(null, "ProfilesSupported", writer.JoinList(this.profilesSupportedField));
            // The three attributes after the lists are written only when their Specified flags are
            // set.
            if (this.constantBitRateSupportedFieldSpecified)
            {
                writer.WriteAttributeString(null, "ConstantBitRateSupported", writer.ToXml(this.constantBitRateSupportedField));
            }
            if (this.guaranteedFrameRateSupportedFieldSpecified)
            {
                writer.WriteAttributeString(null, "GuaranteedFrameRateSupported", writer.ToXml(this.guaranteedFrameRateSupportedField));
            }
            if (this.maxAnchorFrameDistanceFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxAnchorFrameDistance", writer.ToXml(this.maxAnchorFrameDistanceField));
            }
            // Unknown attributes collected on reading are written last.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "GovLengthRange":
                        // reader.SplitList splits the attribute value into items, and each item is
                        // converted with reader.ToInt32. If SplitList yields "1" and "300", the
                        // field becomes {1, 300}.
                        this.govLengthRangeField = Array.ConvertAll(reader.SplitList(reader.AttributeValue), reader.ToInt32);
                        return true;
                    case "FrameRatesSupported":
                        // This follows the same split-then-convert path as GovLengthRange, using
                        // reader.ToSingle for each frame rate.
                        this.frameRatesSupportedField = Array.ConvertAll(reader.SplitList(reader.AttributeValue), reader.ToSingle);
                        return true;
                    case "ProfilesSupported":
                        // The split strings are stored as they are, with no per-item conversion.
                        this.profilesSupportedField = reader.SplitList(reader.AttributeValue);
                        return true;
                    case "ConstantBitRateSupported":
                        this.constantBitRateSupportedField = reader.ToBoolean(reader.AttributeValue);
                        // Marks the value present so it is written again, even when it parsed as
                        // false.
                        this.constantBitRateSupportedFieldSpecified = true;
                        return true;
                    case "GuaranteedFrameRateSupported":
                        this.guaranteedFrameRateSupportedField = reader.ToBoolean(reader.AttributeValue);
                        this.guaranteedFrameRateSupportedFieldSpecified = true;
                        return true;
                    case "MaxAnchorFrameDistance":
                        this.maxAnchorFrameDistanceField = reader.ToInt32(reader.AttributeValue);
                        // MaxAnchorFrameDistance text is converted with reader.ToInt32 before its
                        // flag is set.
                        this.maxAnchorFrameDistanceFieldSpecified = true;
                        return true;
                }
            }
            // Namespaced attributes, and unqualified names other than the six above, end up in
            // AnyAttr, so the method never returns false.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Encoding", this.encodingField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "QualityRange", this.qualityRangeField, "http://www.onvif.org/ver10/schema", "FloatRange");
            // A null array writes no ResolutionsAvailable element, and neither does an empty one.
            if (this.resolutionsAvailableField != null)
            {
                foreach (VideoResolution2 item in this.resolutionsAvailableField)
                {
                    // Each resolution becomes its own ResolutionsAvailable element, in array
                    // order, typed as VideoResolution2.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ResolutionsAvailable", item, "http://www.onvif.org/ver10/schema", "VideoResolution2");
                }
            }
            // BitrateRange follows the resolutions and comes before the extra elements, matching
            // Order 3 and 4.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "BitrateRange", this.bitrateRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Encoding":
                    // A matching local name in another namespace breaks out of the switch and is
                    // kept in Any instead.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.encodingField = reader.ReadElementText();
                    return true;
                case "QualityRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lambda creates the FloatRange that ReadElementObject fills. A
                    // repeated QualityRange replaces the earlier one.
                    this.qualityRangeField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "ResolutionsAvailable":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Unlike the single-valued elements, each ResolutionsAvailable read is handed
                    // to reader.Append rather than assigned. This is the same path used to collect
                    // unknown elements into Any.
                    reader.Append(ref this.resolutionsAvailableField, reader.ReadElementObject(() => new VideoResolution2()));
                    return true;
                case "BitrateRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated BitrateRange replaces the earlier one, so only the last is kept.
                    this.bitrateRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
            }
            // Unrecognized children are kept rather than rejected, so this method always returns
            // true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // ResolutionsAvailable is trimmed alongside Any and AnyAttr because all three were
            // filled through reader.Append.
            reader.Trim(ref this.resolutionsAvailableField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
