/*
 * Maps a PTZ status filter options element of the ONVIF schema namespace to and from XML through
 * the XmlContract override hooks. On read, ReadXmlAttribute takes attributes and ReadXmlElement
 * takes child elements: known names in the schema namespace fill their fields, and everything else
 * is appended to the Any array. EndXmlRead then trims both catch-all arrays. On write,
 * WriteXmlAttributes emits the extra attributes, and WriteXmlContent emits child elements in the
 * same order as the XmlElement Order values. The two position flags are written only when their
 * Specified companions are true. Those Specified fields are the only extra state linking the read
 * and write paths.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZStatusFilterOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZStatusFilterOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZStatusFilterOptions : XmlContract
    {
        /// <summary>
        /// Always emitted on write, so an unset value goes out as false. Neither this field nor
        /// zoomStatusSupportedField has a Specified companion.
        /// </summary>
        private bool panTiltStatusSupportedField;
        private bool zoomStatusSupportedField;
        private bool panTiltPositionSupportedField;
        /// <summary>
        /// Set true when a PanTiltPositionSupported element is read, or when a caller sets it.
        /// While it is false, WriteXmlContent omits the element and ignores
        /// panTiltPositionSupportedField.
        /// </summary>
        private bool panTiltPositionSupportedFieldSpecified;
        private bool zoomPositionSupportedField;
        private bool zoomPositionSupportedFieldSpecified;
        private PTZStatusFilterOptionsExtension extensionField;
        /// <summary>
        /// Collects child elements that ReadXmlElement did not match, including known local names
        /// that arrive in a different namespace.
        /// </summary>
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool PanTiltStatusSupported
        {
            get { return this.panTiltStatusSupportedField; }
            set { this.panTiltStatusSupportedField = value; }
        }

        [XmlElement(Order = 1)]
        public bool ZoomStatusSupported
        {
            get { return this.zoomStatusSupportedField; }
            set { this.zoomStatusSupportedField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 3)]
        public bool PanTiltPositionSupported
        {
            get { return this.panTiltPositionSupportedField; }
            set { this.panTiltPositionSupportedField = value; }
        }

        /// <summary>
        /// Kept out of the XML itself; it only decides whether PanTiltPositionSupported is written.
        /// </summary>
        [XmlIgnore]
        public bool PanTiltPositionSupportedSpecified
        {
            get { return this.panTiltPositionSupportedFieldSpecified; }
            set { this.panTiltPositionSupportedFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public bool ZoomPositionSupported
        {
            get { return this.zoomPositionSupportedField; }
            set { this.zoomPositionSupportedField = value; }
        }

        [XmlIgnore]
        public bool ZoomPositionSupportedSpecified
        {
            get { return this.zoomPositionSupportedFieldSpecified; }
            set { this.zoomPositionSupportedFieldSpecified = value; }
        }

        [XmlElement(Order = 5)]
        public PTZStatusFilterOptionsExtension Extension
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

        protected override string XmlTypeName => "PTZStatusFilterOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is appended to anyAttrField, so this hook never returns false.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The two status flags are written unconditionally, as Order 0 and 1, even when both
            // are still false.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "PanTiltStatusSupported", writer.ToXml(this.panTiltStatusSupportedField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "ZoomStatusSupported", writer.ToXml(this.zoomStatusSupportedField));
            // Extra elements go out at Order 2, between the status flags and the position flags,
            // wherever they appeared in the input XML.
            writer.WriteAny(this.anyField);
            // Example: with PanTiltPositionSupported = true but PanTiltPositionSupportedSpecified
            // left false, no PanTiltPositionSupported element is written at all.
            if (this.panTiltPositionSupportedFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "PanTiltPositionSupported", writer.ToXml(this.panTiltPositionSupportedField));
            }
            if (this.zoomPositionSupportedFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "ZoomPositionSupported", writer.ToXml(this.zoomPositionSupportedField));
            }
            // The extension field is passed as-is, together with its schema type name, as the last
            // element at Order 5.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZStatusFilterOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "PanTiltStatusSupported":
                    // A matching local name in another namespace breaks out of the switch. It then
                    // reaches the Any append below instead of setting the field.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.panTiltStatusSupportedField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "ZoomStatusSupported":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.zoomStatusSupportedField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "PanTiltPositionSupported":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.panTiltPositionSupportedField = reader.ToBoolean(reader.ReadElementText());
                    // Marks the flag as present so that a later write emits it again. If the
                    // element is absent, Specified stays false.
                    this.panTiltPositionSupportedFieldSpecified = true;
                    return true;
                case "ZoomPositionSupported":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.zoomPositionSupportedField = reader.ToBoolean(reader.ReadElementText());
                    this.zoomPositionSupportedFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZStatusFilterOptionsExtension());
                    return true;
            }
            // Anything not matched above, by name or by namespace, is kept in anyField, so this
            // method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs after reading, once ReadXmlElement and ReadXmlAttribute have made their Append
            // calls on both catch-all arrays.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
