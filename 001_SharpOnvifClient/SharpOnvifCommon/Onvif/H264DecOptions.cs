/*
 * Describes the H.264 decoding abilities of a device in the ONVIF schema: available resolutions,
 * supported profiles, and ranges for input bitrate and frame rate. Writing and reading follow the
 * same element order. The two list fields are emitted as repeated sibling elements, one per entry,
 * and the two ranges as nested IntRange objects. Reading accepts each known element only in the
 * schema namespace, appends list entries one by one, and sends every other child to Any and every
 * attribute to AnyAttr. After reading, EndXmlRead passes the four arrays built with Append to
 * reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// H264DecOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("H264DecOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class H264DecOptions : XmlContract
    {
        /// <summary>
        /// Null when none were read. In XML each resolution is its own ResolutionsAvailable
        /// element, not a wrapper that holds a list.
        /// </summary>
        private VideoResolution[] resolutionsAvailableField;
        /// <summary>
        /// Each profile is a separate SupportedH264Profiles text element, so a list of Main and
        /// High writes two elements.
        /// </summary>
        private H264Profile[] supportedH264ProfilesField;
        private IntRange supportedInputBitrateField;
        private IntRange supportedFrameRateField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("ResolutionsAvailable", Order = 0)]
        public VideoResolution[] ResolutionsAvailable
        {
            get { return this.resolutionsAvailableField; }
            set { this.resolutionsAvailableField = value; }
        }

        [XmlElement("SupportedH264Profiles", Order = 1)]
        public H264Profile[] SupportedH264Profiles
        {
            get { return this.supportedH264ProfilesField; }
            set { this.supportedH264ProfilesField = value; }
        }

        [XmlElement(Order = 2)]
        public IntRange SupportedInputBitrate
        {
            get { return this.supportedInputBitrateField; }
            set { this.supportedInputBitrateField = value; }
        }

        [XmlElement(Order = 3)]
        public IntRange SupportedFrameRate
        {
            get { return this.supportedFrameRateField; }
            set { this.supportedFrameRateField = value; }
        }

        [XmlAnyElement(Order = 4)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "H264DecOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null or empty list writes no elements.
            if (this.resolutionsAvailableField != null)
            {
                foreach (VideoResolution item in this.resolutionsAvailableField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ResolutionsAvailable", item, "http://www.onvif.org/ver10/schema", "VideoResolution");
                }
            }
            if (this.supportedH264ProfilesField != null)
            {
                foreach (H264Profile item in this.supportedH264ProfilesField)
                {
                    // EnumXml.ToXml gives the text for each profile, and the output keeps the list
                    // order.
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "SupportedH264Profiles", EnumXml.ToXml(item));
                }
            }
            // The ranges follow the two lists, matching the Order values 2 and 3 on their
            // properties.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "SupportedInputBitrate", this.supportedInputBitrateField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "SupportedFrameRate", this.supportedFrameRateField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteAny(this.anyField);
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
                    // Three ResolutionsAvailable elements in a row yield a three-item array in
                    // document order.
                    reader.Append(ref this.resolutionsAvailableField, reader.ReadElementObject(() => new VideoResolution()));
                    return true;
                case "SupportedH264Profiles":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Profiles are parsed one element at a time, so profiles interleaved with
                    // other elements still collect into one array.
                    reader.Append(ref this.supportedH264ProfilesField, EnumXml.ParseH264Profile(reader.ReadElementText()));
                    return true;
                case "SupportedInputBitrate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated SupportedInputBitrate replaces the earlier one, so only the last
                    // one read is kept.
                    this.supportedInputBitrateField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "SupportedFrameRate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.supportedFrameRateField = reader.ReadElementObject(() => new IntRange());
                    return true;
            }
            // This catch-all takes any other child, so the method always reports the element as
            // consumed.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The arrays built by Append are trimmed here, after the last element has been read.
            reader.Trim(ref this.resolutionsAvailableField);
            reader.Trim(ref this.supportedH264ProfilesField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
