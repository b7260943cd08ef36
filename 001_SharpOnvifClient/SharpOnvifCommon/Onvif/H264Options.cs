/*
 * Describes the H.264 encoder choices a device offers: available resolutions, ranges for GOV
 * length, frame rate and encoding interval, and the supported profiles. WriteXmlContent emits
 * these in schema order, with the two arrays written as one element per entry around three
 * IntRange objects. ReadXmlElement matches each child by local name and namespace and returns
 * false for anything it does not know, which lets H264Options2 try its own elements after this
 * method. Unlike most types here it keeps no Any or AnyAttr arrays, so EndXmlRead only trims the
 * two lists built with Append.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// H264Options in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("H264Options", Namespace = "http://www.onvif.org/ver10/schema")]
    public class H264Options : XmlContract
    {
        /// <summary>
        /// Written as one ResolutionsAvailable element per entry; null when none were read.
        /// </summary>
        private VideoResolution[] resolutionsAvailableField;
        /// <summary>
        /// Each range is a nested IntRange object; if its element is absent the field stays null.
        /// </summary>
        private IntRange govLengthRangeField;
        private IntRange frameRateRangeField;
        private IntRange encodingIntervalRangeField;
        /// <summary>
        /// Written last, after the ranges, as one H264ProfilesSupported text element per profile.
        /// </summary>
        private H264Profile[] h264ProfilesSupportedField;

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

        [XmlElement("H264ProfilesSupported", Order = 4)]
        public H264Profile[] H264ProfilesSupported
        {
            get { return this.h264ProfilesSupportedField; }
            set { this.h264ProfilesSupportedField = value; }
        }

        protected override string XmlTypeName => "H264Options";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Resolutions come first because the Order value on ResolutionsAvailable is 0; a null
            // array writes nothing.
            if (this.resolutionsAvailableField != null)
            {
                foreach (VideoResolution item in this.resolutionsAvailableField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ResolutionsAvailable", item, "http://www.onvif.org/ver10/schema", "VideoResolution");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "GovLengthRange", this.govLengthRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "FrameRateRange", this.frameRateRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "EncodingIntervalRange", this.encodingIntervalRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            // Profiles come after the three ranges, so the output runs resolutions, ranges, then
            // profiles.
            if (this.h264ProfilesSupportedField != null)
            {
                foreach (H264Profile item in this.h264ProfilesSupportedField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "H264ProfilesSupported", EnumXml.ToXml(item));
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
                    // Each element adds one VideoResolution, keeping document order.
                    reader.Append(ref this.resolutionsAvailableField, reader.ReadElementObject(() => new VideoResolution()));
                    return true;
                case "GovLengthRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated range element replaces the earlier value.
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
                case "H264ProfilesSupported":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Profile text goes through EnumXml.ParseH264Profile and is appended, so two
                    // elements give a two-entry array.
                    reader.Append(ref this.h264ProfilesSupportedField, EnumXml.ParseH264Profile(reader.ReadElementText()));
                    return true;
            }
            // Returning false marks the element as not consumed, and H264Options2 relies on this
            // to reach BitrateRange and its Any catch-all.
            return false;
        }

        /// <summary>
        /// Only the two lists use Append, so only they are trimmed; H264Options2 calls this before
        /// trimming its own Any.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.resolutionsAvailableField);
            reader.Trim(ref this.h264ProfilesSupportedField);
        }
    }
}
