/*
 * Reads and writes a JPEG options element by hand through the XmlContract overrides. Writing emits
 * every ResolutionsAvailable entry, then FrameRateRange, then EncodingIntervalRange, which matches
 * the Order values on the properties. Reading sends each child element to a case by local name and
 * namespace, and returns false for anything else so that the caller sees it as unclaimed. The
 * resolutions array is built one item at a time through the reader's Append and is passed to Trim
 * when reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// JpegOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("JpegOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class JpegOptions : XmlContract
    {
        /// <summary>
        /// Holds one entry per ResolutionsAvailable element, and stays null until one is read or a
        /// caller assigns the array.
        /// </summary>
        private VideoResolution[] resolutionsAvailableField;
        private IntRange frameRateRangeField;
        private IntRange encodingIntervalRangeField;

        [XmlElement("ResolutionsAvailable", Order = 0)]
        public VideoResolution[] ResolutionsAvailable
        {
            get { return this.resolutionsAvailableField; }
            set { this.resolutionsAvailableField = value; }
        }

        [XmlElement(Order = 1)]
        public IntRange FrameRateRange
        {
            get { return this.frameRateRangeField; }
            set { this.frameRateRangeField = value; }
        }

        [XmlElement(Order = 2)]
        public IntRange EncodingIntervalRange
        {
            get { return this.encodingIntervalRangeField; }
            set { this.encodingIntervalRangeField = value; }
        }

        protected override string XmlTypeName => "JpegOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// The element order here must match the Order values on the properties. A null resolutions
        /// array writes no ResolutionsAvailable elements at all.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.resolutionsAvailableField != null)
            {
                foreach (VideoResolution item in this.resolutionsAvailableField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ResolutionsAvailable", item, "http://www.onvif.org/ver10/schema", "VideoResolution");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "FrameRateRange", this.frameRateRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "EncodingIntervalRange", this.encodingIntervalRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
        }

        /// <summary>
        /// Returning false tells the caller that this element was not consumed. A
        /// ResolutionsAvailable in a foreign namespace breaks out of the switch and ends up there
        /// too, and JpegOptions2 relies on that result to route the element into its own handling.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ResolutionsAvailable":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Append receives the field by reference with each new item, so repeated
                    // ResolutionsAvailable elements build up in one array instead of each
                    // replacing the last.
                    reader.Append(ref this.resolutionsAvailableField, reader.ReadElementObject(() => new VideoResolution()));
                    return true;
                case "FrameRateRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // This field is simply assigned, so a second FrameRateRange element replaces
                    // the first.
                    this.frameRateRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "EncodingIntervalRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.encodingIntervalRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Called once the children have been read. Trim gets the array by reference, so it can
            // replace it with a different array instance.
            reader.Trim(ref this.resolutionsAvailableField);
        }
    }
}
