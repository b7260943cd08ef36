/*
 * Maps the ONVIF Mpeg4Options type, describing MPEG-4 encoder choices: a list of resolutions, GOV
 * length, frame rate and encoding interval ranges, and a list of supported profiles. Unlike
 * Mpeg4DecOptions it has no open Any element or attribute arrays, so ReadXmlElement returns false
 * for any element it does not know. That false lets the derived Mpeg4Options2 try the element
 * next. Lists are written one element per entry, gathered with reader.Append while reading, and
 * passed to reader.Trim in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Mpeg4Options in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Mpeg4Options", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Mpeg4Options : XmlContract
    {
        /// <summary>
        /// Written as one ResolutionsAvailable element per entry, ahead of the three ranges.
        /// </summary>
        private VideoResolution[] resolutionsAvailableField;
        private IntRange govLengthRangeField;
        private IntRange frameRateRangeField;
        private IntRange encodingIntervalRangeField;
        /// <summary>
        /// Written last, after the ranges, one element per profile, with EnumXml converting the
        /// values in both directions.
        /// </summary>
        private Mpeg4Profile[] mpeg4ProfilesSupportedField;

        [XmlElement("ResolutionsAvailable", Order = 0)]
        public VideoResolution[] ResolutionsAvailable
        {
            get { return this.resolutionsAvailableField; }
            set { this.resolutionsAvailableField = value; }
        }

        [XmlElement(Order = 1)]
        public IntRange GovLengthRange
        {
            get { return this.govLengthRangeField; }
            set { this.govLengthRangeField = value; }
        }

        [XmlElement(Order = 2)]
        public IntRange FrameRateRange
        {
            get { return this.frameRateRangeField; }
            set { this.frameRateRangeField = value; }
        }

        [XmlElement(Order = 3)]
        public IntRange EncodingIntervalRange
        {
            get { return this.encodingIntervalRangeField; }
            set { this.encodingIntervalRangeField = value; }
        }

        [XmlElement("Mpeg4ProfilesSupported", Order = 4)]
        public Mpeg4Profile[] Mpeg4ProfilesSupported
        {
            get { return this.mpeg4ProfilesSupportedField; }
            set { this.mpeg4ProfilesSupportedField = value; }
        }

        protected override string XmlTypeName => "Mpeg4Options";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Skipping a null array writes no ResolutionsAvailable element at all.
            if (this.resolutionsAvailableField != null)
            {
                foreach (VideoResolution item in this.resolutionsAvailableField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ResolutionsAvailable", item, "http://www.onvif.org/ver10/schema", "VideoResolution");
                }
            }
            // The three ranges are written with Order 1 to 3, between the two lists.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "GovLengthRange", this.govLengthRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "FrameRateRange", this.frameRateRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "EncodingIntervalRange", this.encodingIntervalRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            // Same null guard as the resolutions loop; the profiles come last to match Order 4.
            if (this.mpeg4ProfilesSupportedField != null)
            {
                foreach (Mpeg4Profile item in this.mpeg4ProfilesSupportedField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mpeg4ProfilesSupported", EnumXml.ToXml(item));
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ResolutionsAvailable":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each matching element adds one VideoResolution to the array in document
                    // order.
                    reader.Append(ref this.resolutionsAvailableField, reader.ReadElementObject(() => new VideoResolution()));
                    return true;
                case "GovLengthRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.govLengthRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "FrameRateRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.frameRateRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "EncodingIntervalRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.encodingIntervalRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "Mpeg4ProfilesSupported":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text is parsed into an Mpeg4Profile before it is appended, so
                    // two Mpeg4ProfilesSupported elements give a two-entry enum array.
                    reader.Append(ref this.mpeg4ProfilesSupportedField, EnumXml.ParseMpeg4Profile(reader.ReadElementText()));
                    return true;
            }
            // False marks the element as not consumed; Mpeg4Options2 relies on this to look for
            // its own BitrateRange and extra elements.
            return false;
        }

        /// <summary>
        /// Only the two list fields pass through Trim, because the range fields are single objects.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.resolutionsAvailableField);
            reader.Trim(ref this.mpeg4ProfilesSupportedField);
        }
    }
}
