/*
 * Describes the focus capabilities a device reports, all in the ONVIF schema namespace: the
 * allowed auto-focus modes, value ranges for default speed and near and far limits, and an
 * extension. Modes are a repeated element of enum values. Each is parsed by EnumXml and passed to
 * reader.Append, and EndXmlRead passes the array to reader.Trim. The three ranges are nested
 * FloatRange objects read through ReadElementObject. Writing emits the modes first, then the three
 * ranges and the extension, in the properties' Order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FocusOptions20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FocusOptions20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FocusOptions20 : XmlContract
    {
        /// <summary>
        /// Gets one entry per AutoFocusModes element; for example, two elements give two entries.
        /// </summary>
        private AutoFocusMode[] autoFocusModesField;
        /// <summary>
        /// Unlike the plain floats in the focus configuration types, each value here is a
        /// FloatRange with its own Min and Max.
        /// </summary>
        private FloatRange defaultSpeedField;
        private FloatRange nearLimitField;
        private FloatRange farLimitField;
        private FocusOptions20Extension extensionField;

        [XmlElement("AutoFocusModes", Order = 0)]
        public AutoFocusMode[] AutoFocusModes
        {
            get { return this.autoFocusModesField; }
            set { this.autoFocusModesField = value; }
        }

        [XmlElement(Order = 1)]
        public FloatRange DefaultSpeed
        {
            get { return this.defaultSpeedField; }
            set { this.defaultSpeedField = value; }
        }

        [XmlElement(Order = 2)]
        public FloatRange NearLimit
        {
            get { return this.nearLimitField; }
            set { this.nearLimitField = value; }
        }

        [XmlElement(Order = 3)]
        public FloatRange FarLimit
        {
            get { return this.farLimitField; }
            set { this.farLimitField = value; }
        }

        [XmlElement(Order = 4)]
        public FocusOptions20Extension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "FocusOptions20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no AutoFocusModes elements.
            if (this.autoFocusModesField != null)
            {
                foreach (AutoFocusMode item in this.autoFocusModesField)
                {
                    // Each mode is written as its own element, with text from EnumXml.ToXml.
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "AutoFocusModes", EnumXml.ToXml(item));
                }
            }
            // The same FloatRange type name is passed for all three range elements; only the
            // element name differs.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "DefaultSpeed", this.defaultSpeedField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "NearLimit", this.nearLimitField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "FarLimit", this.farLimitField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "FocusOptions20Extension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AutoFocusModes":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each mode text is parsed by EnumXml.ParseAutoFocusMode before being
                    // appended.
                    reader.Append(ref this.autoFocusModesField, EnumXml.ParseAutoFocusMode(reader.ReadElementText()));
                    return true;
                case "DefaultSpeed":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated DefaultSpeed element replaces the earlier range instead of
                    // merging with it.
                    this.defaultSpeedField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "NearLimit":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nearLimitField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "FarLimit":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.farLimitField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new FocusOptions20Extension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the modes array is trimmed, because the other fields hold single values.
            reader.Trim(ref this.autoFocusModesField);
        }
    }
}
