/*
 * Maps an ONVIF PTZMoveStatus element to two optional MoveStatus values, one for pan/tilt and one
 * for zoom, plus extra attributes. Each value has a Specified flag: reading the element sets the
 * flag, and writing emits the element only when the flag is true. EnumXml converts between the
 * enum and its text in both directions. Unlike the filter types, it keeps no array for extra child
 * elements, so ReadXmlElement returns false for children it does not match.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZMoveStatus in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZMoveStatus", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZMoveStatus : XmlContract
    {
        private MoveStatus panTiltField;
        /// <summary>
        /// Callers building a message must set this alongside PanTilt; assigning PanTilt alone
        /// leaves this false, and the element is then left out of the output.
        /// </summary>
        private bool panTiltFieldSpecified;
        private MoveStatus zoomField;
        private bool zoomFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public MoveStatus PanTilt
        {
            get { return this.panTiltField; }
            set { this.panTiltField = value; }
        }

        [XmlIgnore]
        public bool PanTiltSpecified
        {
            get { return this.panTiltFieldSpecified; }
            set { this.panTiltFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public MoveStatus Zoom
        {
            get { return this.zoomField; }
            set { this.zoomField = value; }
        }

        [XmlIgnore]
        public bool ZoomSpecified
        {
            get { return this.zoomFieldSpecified; }
            set { this.zoomFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "PTZMoveStatus";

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
            // Example: with PanTiltSpecified false and ZoomSpecified true, only a Zoom element is
            // written, whatever PanTilt holds.
            if (this.panTiltFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "PanTilt", EnumXml.ToXml(this.panTiltField));
            }
            if (this.zoomFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Zoom", EnumXml.ToXml(this.zoomField));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "PanTilt":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The flag is set only after ParseMoveStatus returns, so if parsing throws,
                    // PanTiltSpecified keeps its earlier value.
                    this.panTiltField = EnumXml.ParseMoveStatus(reader.ReadElementText());
                    this.panTiltFieldSpecified = true;
                    return true;
                case "Zoom":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.zoomField = EnumXml.ParseMoveStatus(reader.ReadElementText());
                    this.zoomFieldSpecified = true;
                    return true;
            }
            // With no element array to hold them, unknown children, and PanTilt or Zoom in another
            // namespace, are answered with false instead of being kept.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the attribute array is trimmed, as this type has no element array.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
