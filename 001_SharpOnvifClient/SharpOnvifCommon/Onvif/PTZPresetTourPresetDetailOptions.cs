/*
 * Maps the options describing which preset-detail values are allowed, using the same XmlContract
 * hooks as the preset detail itself. PresetToken here is a list: each occurrence is appended on
 * read and written back as its own element. Unlike the detail type, this type has no Any element
 * array, so ReadXmlElement returns false for unrecognised or wrongly namespaced children. Unknown
 * attributes are still collected in AnyAttr. Home again depends on HomeSpecified.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourPresetDetailOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZPresetTourPresetDetailOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPresetTourPresetDetailOptions : XmlContract
    {
        /// <summary>
        /// Each token becomes a separate PresetToken element; a null or empty array writes none.
        /// </summary>
        private string[] presetTokenField;
        private bool homeField;
        private bool homeFieldSpecified;
        private Space2DDescription panTiltPositionSpaceField;
        private Space1DDescription zoomPositionSpaceField;
        private PTZPresetTourPresetDetailOptionsExtension extensionField;
        private XmlAttribute[] anyAttrField;

        /// <summary>
        /// Naming the element on an array makes XmlSerializer treat it as repeated PresetToken
        /// elements with no wrapper.
        /// </summary>
        [XmlElement("PresetToken", Order = 0)]
        public string[] PresetToken
        {
            get { return this.presetTokenField; }
            set { this.presetTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public bool Home
        {
            get { return this.homeField; }
            set { this.homeField = value; }
        }

        [XmlIgnore]
        public bool HomeSpecified
        {
            get { return this.homeFieldSpecified; }
            set { this.homeFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public Space2DDescription PanTiltPositionSpace
        {
            get { return this.panTiltPositionSpaceField; }
            set { this.panTiltPositionSpaceField = value; }
        }

        [XmlElement(Order = 3)]
        public Space1DDescription ZoomPositionSpace
        {
            get { return this.zoomPositionSpaceField; }
            set { this.zoomPositionSpaceField = value; }
        }

        [XmlElement(Order = 4)]
        public PTZPresetTourPresetDetailOptionsExtension Extension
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

        protected override string XmlTypeName => "PTZPresetTourPresetDetailOptions";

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
            // The null check is needed because foreach over a null array throws
            // NullReferenceException. Example: tokens {"A","B"} write two PresetToken elements, A
            // then B.
            if (this.presetTokenField != null)
            {
                foreach (string item in this.presetTokenField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "PresetToken", item);
                }
            }
            // Same gating as in the preset detail: Home is written only when HomeSpecified is
            // true.
            if (this.homeFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Home", writer.ToXml(this.homeField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PanTiltPositionSpace", this.panTiltPositionSpaceField, "http://www.onvif.org/ver10/schema", "Space2DDescription");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ZoomPositionSpace", this.zoomPositionSpaceField, "http://www.onvif.org/ver10/schema", "Space1DDescription");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZPresetTourPresetDetailOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "PresetToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Append grows the array once per occurrence, so three PresetToken elements
                    // give three items instead of overwriting.
                    reader.Append(ref this.presetTokenField, reader.ReadElementText());
                    return true;
                case "Home":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ToBoolean converts the element text, and HomeSpecified is set only after
                    // that conversion returns.
                    this.homeField = reader.ToBoolean(reader.ReadElementText());
                    this.homeFieldSpecified = true;
                    return true;
                case "PanTiltPositionSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.panTiltPositionSpaceField = reader.ReadElementObject(() => new Space2DDescription());
                    return true;
                case "ZoomPositionSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.zoomPositionSpaceField = reader.ReadElementObject(() => new Space1DDescription());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZPresetTourPresetDetailOptionsExtension());
                    return true;
            }
            // Unknown names and wrongly namespaced known names both reach here. Returning false
            // reports the element as not consumed, because this type has nowhere to store it.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // presetTokenField is trimmed as well as the attribute array because Append grows it
            // during the read.
            reader.Trim(ref this.presetTokenField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
