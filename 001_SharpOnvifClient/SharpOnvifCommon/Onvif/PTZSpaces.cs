/*
 * Maps a PTZ spaces element, which lists the coordinate spaces a device offers, to eight arrays of
 * space descriptions plus an optional extension and any extra attributes. Each array corresponds
 * to a run of same-named sibling elements. On read, ReadXmlElement builds one Space1DDescription
 * or Space2DDescription per matching child through ReadElementObject and passes it to
 * reader.Append. EndXmlRead then trims all eight arrays and the attribute array. On write,
 * WriteXmlContent emits each non-null array in Order sequence and finishes with Extension. Adding
 * a space kind means touching the field, the property, the write loop, the read case and the Trim
 * call together.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZSpaces in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZSpaces", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZSpaces : XmlContract
    {
        /// <summary>
        /// The pan-tilt position, translation and velocity spaces use the two-dimensional
        /// description. The zoom spaces and both speed spaces, including pan-tilt speed, use the
        /// one-dimensional description.
        /// </summary>
        private Space2DDescription[] absolutePanTiltPositionSpaceField;
        private Space1DDescription[] absoluteZoomPositionSpaceField;
        private Space2DDescription[] relativePanTiltTranslationSpaceField;
        private Space1DDescription[] relativeZoomTranslationSpaceField;
        private Space2DDescription[] continuousPanTiltVelocitySpaceField;
        private Space1DDescription[] continuousZoomVelocitySpaceField;
        private Space1DDescription[] panTiltSpeedSpaceField;
        private Space1DDescription[] zoomSpeedSpaceField;
        /// <summary>
        /// Single optional child. It is assigned when read, not appended, so a second Extension
        /// element replaces the first.
        /// </summary>
        private PTZSpacesExtension extensionField;
        private XmlAttribute[] anyAttrField;

        /// <summary>
        /// Order values 0 through 8 give the element sequence, and WriteXmlContent writes the same
        /// sequence by hand. Keep the two in step when reordering.
        /// </summary>
        [XmlElement("AbsolutePanTiltPositionSpace", Order = 0)]
        public Space2DDescription[] AbsolutePanTiltPositionSpace
        {
            get { return this.absolutePanTiltPositionSpaceField; }
            set { this.absolutePanTiltPositionSpaceField = value; }
        }

        [XmlElement("AbsoluteZoomPositionSpace", Order = 1)]
        public Space1DDescription[] AbsoluteZoomPositionSpace
        {
            get { return this.absoluteZoomPositionSpaceField; }
            set { this.absoluteZoomPositionSpaceField = value; }
        }

        [XmlElement("RelativePanTiltTranslationSpace", Order = 2)]
        public Space2DDescription[] RelativePanTiltTranslationSpace
        {
            get { return this.relativePanTiltTranslationSpaceField; }
            set { this.relativePanTiltTranslationSpaceField = value; }
        }

        [XmlElement("RelativeZoomTranslationSpace", Order = 3)]
        public Space1DDescription[] RelativeZoomTranslationSpace
        {
            get { return this.relativeZoomTranslationSpaceField; }
            set { this.relativeZoomTranslationSpaceField = value; }
        }

        [XmlElement("ContinuousPanTiltVelocitySpace", Order = 4)]
        public Space2DDescription[] ContinuousPanTiltVelocitySpace
        {
            get { return this.continuousPanTiltVelocitySpaceField; }
            set { this.continuousPanTiltVelocitySpaceField = value; }
        }

        [XmlElement("ContinuousZoomVelocitySpace", Order = 5)]
        public Space1DDescription[] ContinuousZoomVelocitySpace
        {
            get { return this.continuousZoomVelocitySpaceField; }
            set { this.continuousZoomVelocitySpaceField = value; }
        }

        [XmlElement("PanTiltSpeedSpace", Order = 6)]
        public Space1DDescription[] PanTiltSpeedSpace
        {
            get { return this.panTiltSpeedSpaceField; }
            set { this.panTiltSpeedSpaceField = value; }
        }

        [XmlElement("ZoomSpeedSpace", Order = 7)]
        public Space1DDescription[] ZoomSpeedSpace
        {
            get { return this.zoomSpeedSpaceField; }
            set { this.zoomSpeedSpaceField = value; }
        }

        [XmlElement(Order = 8)]
        public PTZSpacesExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "PTZSpaces";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is accepted without a name check and passed to Append for
            // anyAttrField.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Writes each array as a run of same-named elements, skipping null arrays entirely. For
        /// example, two AbsolutePanTiltPositionSpace entries with a null AbsoluteZoomPositionSpace
        /// give two AbsolutePanTiltPositionSpace elements, followed by the run of the next non-null
        /// array.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The null check is needed because foreach over a null array throws
            // NullReferenceException. An empty array writes nothing, just as null does.
            if (this.absolutePanTiltPositionSpaceField != null)
            {
                foreach (Space2DDescription item in this.absolutePanTiltPositionSpaceField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "AbsolutePanTiltPositionSpace", item, "http://www.onvif.org/ver10/schema", "Space2DDescription");
                }
            }
            if (this.absoluteZoomPositionSpaceField != null)
            {
                foreach (Space1DDescription item in this.absoluteZoomPositionSpaceField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "AbsoluteZoomPositionSpace", item, "http://www.onvif.org/ver10/schema", "Space1DDescription");
                }
            }
            if (this.relativePanTiltTranslationSpaceField != null)
            {
                foreach (Space2DDescription item in this.relativePanTiltTranslationSpaceField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "RelativePanTiltTranslationSpace", item, "http://www.onvif.org/ver10/schema", "Space2DDescription");
                }
            }
            if (this.relativeZoomTranslationSpaceField != null)
            {
                foreach (Space1DDescription item in this.relativeZoomTranslationSpaceField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "RelativeZoomTranslationSpace", item, "http://www.onvif.org/ver10/schema", "Space1DDescription");
                }
            }
            if (this.continuousPanTiltVelocitySpaceField != null)
            {
                foreach (Space2DDescription item in this.continuousPanTiltVelocitySpaceField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ContinuousPanTiltVelocitySpace", item, "http://www.onvif.org/ver10/schema", "Space2DDescription");
                }
            }
            if (this.continuousZoomVelocitySpaceField != null)
            {
                foreach (Space1DDescription item in this.continuousZoomVelocitySpaceField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ContinuousZoomVelocitySpace", item, "http://www.onvif.org/ver10/schema", "Space1DDescription");
                }
            }
            // Pan-tilt speed is written as Space1DDescription, although pan-tilt position and
            // velocity are two-dimensional.
            if (this.panTiltSpeedSpaceField != null)
            {
                foreach (Space1DDescription item in this.panTiltSpeedSpaceField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "PanTiltSpeedSpace", item, "http://www.onvif.org/ver10/schema", "Space1DDescription");
                }
            }
            if (this.zoomSpeedSpaceField != null)
            {
                foreach (Space1DDescription item in this.zoomSpeedSpaceField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ZoomSpeedSpace", item, "http://www.onvif.org/ver10/schema", "Space1DDescription");
                }
            }
            // Extension is passed to WriteElement as it stands, whether or not it is null. It
            // always comes last, matching Order 8.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZSpacesExtension");
        }

        /// <summary>
        /// Dispatches on local name first and checks the namespace second. Each case is
        /// independent, so children may arrive in any order. A repeated name calls Append again
        /// rather than overwriting.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // A matching local name in a foreign namespace breaks out of the switch to return
                // false. This pattern repeats in every case below.
                case "AbsolutePanTiltPositionSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementObject is given a factory for the element's type and reads the
                    // element into the new instance. That instance is then passed to Append with
                    // the array by reference.
                    reader.Append(ref this.absolutePanTiltPositionSpaceField, reader.ReadElementObject(() => new Space2DDescription()));
                    return true;
                case "AbsoluteZoomPositionSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Zoom spaces build Space1DDescription. The factory type must match the
                    // element type of the field it is appended to.
                    reader.Append(ref this.absoluteZoomPositionSpaceField, reader.ReadElementObject(() => new Space1DDescription()));
                    return true;
                case "RelativePanTiltTranslationSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.relativePanTiltTranslationSpaceField, reader.ReadElementObject(() => new Space2DDescription()));
                    return true;
                case "RelativeZoomTranslationSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.relativeZoomTranslationSpaceField, reader.ReadElementObject(() => new Space1DDescription()));
                    return true;
                case "ContinuousPanTiltVelocitySpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.continuousPanTiltVelocitySpaceField, reader.ReadElementObject(() => new Space2DDescription()));
                    return true;
                case "ContinuousZoomVelocitySpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.continuousZoomVelocitySpaceField, reader.ReadElementObject(() => new Space1DDescription()));
                    return true;
                case "PanTiltSpeedSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Pan-tilt speed is read as a one-dimensional space, matching its field and
                    // its write loop.
                    reader.Append(ref this.panTiltSpeedSpaceField, reader.ReadElementObject(() => new Space1DDescription()));
                    return true;
                case "ZoomSpeedSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.zoomSpeedSpaceField, reader.ReadElementObject(() => new Space1DDescription()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Assigned, not appended, so the last Extension element read wins.
                    this.extensionField = reader.ReadElementObject(() => new PTZSpacesExtension());
                    return true;
            }
            // Reached for unknown names and for known names in the wrong namespace. PTZSpaces
            // keeps no store for unclaimed children.
            return false;
        }

        /// <summary>
        /// Trims each of the eight arrays filled through Append, plus the attribute array.
        /// Extension is a single object, so it is not trimmed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.absolutePanTiltPositionSpaceField);
            reader.Trim(ref this.absoluteZoomPositionSpaceField);
            reader.Trim(ref this.relativePanTiltTranslationSpaceField);
            reader.Trim(ref this.relativeZoomTranslationSpaceField);
            reader.Trim(ref this.continuousPanTiltVelocitySpaceField);
            reader.Trim(ref this.continuousZoomVelocitySpaceField);
            reader.Trim(ref this.panTiltSpeedSpaceField);
            reader.Trim(ref this.zoomSpeedSpaceField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
