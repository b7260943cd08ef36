/*
 * Describes one video source's provisioning capabilities, carried almost entirely as XML
 * attributes. The token and the five Maximum*Moves values are kept as unparsed strings, AutoLevel
 * and AutoFocus are bools each paired with a Specified flag, and unmatched attributes and all
 * child elements go to AnyAttr and Any. WriteXmlAttributes and ReadXmlAttribute use the same
 * unqualified attribute names, so a read followed by a write keeps the named values. The element
 * content is only the Any list.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Provisioning
{
    /// <summary>
    /// SourceCapabilities in http://www.onvif.org/ver10/provisioning/wsdl.
    /// </summary>
    [XmlType("SourceCapabilities", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl")]
    public class SourceCapabilities : XmlContract
    {
        private XmlElement[] anyField;
        private string videoSourceTokenField;
        /// <summary>
        /// The Maximum*Moves values are strings that are never converted to numbers, so whatever
        /// text arrives is written back unchanged.
        /// </summary>
        private string maximumPanMovesField;
        private string maximumTiltMovesField;
        private string maximumZoomMovesField;
        private string maximumRollMovesField;
        private bool autoLevelField;
        /// <summary>
        /// A bool cannot be null, so this flag records whether AutoLevel is present. Setting
        /// AutoLevel alone leaves the flag false and the attribute unwritten.
        /// </summary>
        private bool autoLevelFieldSpecified;
        private string maximumFocusMovesField;
        private bool autoFocusField;
        /// <summary>
        /// This flag plays the same role for AutoFocus.
        /// </summary>
        private bool autoFocusFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("VideoSourceToken")]
        public string VideoSourceToken
        {
            get { return this.videoSourceTokenField; }
            set { this.videoSourceTokenField = value; }
        }

        [XmlAttribute("MaximumPanMoves")]
        public string MaximumPanMoves
        {
            get { return this.maximumPanMovesField; }
            set { this.maximumPanMovesField = value; }
        }

        [XmlAttribute("MaximumTiltMoves")]
        public string MaximumTiltMoves
        {
            get { return this.maximumTiltMovesField; }
            set { this.maximumTiltMovesField = value; }
        }

        [XmlAttribute("MaximumZoomMoves")]
        public string MaximumZoomMoves
        {
            get { return this.maximumZoomMovesField; }
            set { this.maximumZoomMovesField = value; }
        }

        [XmlAttribute("MaximumRollMoves")]
        public string MaximumRollMoves
        {
            get { return this.maximumRollMovesField; }
            set { this.maximumRollMovesField = value; }
        }

        [XmlAttribute("AutoLevel")]
        public bool AutoLevel
        {
            get { return this.autoLevelField; }
            set { this.autoLevelField = value; }
        }

        [XmlIgnore]
        public bool AutoLevelSpecified
        {
            get { return this.autoLevelFieldSpecified; }
            set { this.autoLevelFieldSpecified = value; }
        }

        [XmlAttribute("MaximumFocusMoves")]
        public string MaximumFocusMoves
        {
            get { return this.maximumFocusMovesField; }
            set { this.maximumFocusMovesField = value; }
        }

        [XmlAttribute("AutoFocus")]
        public bool AutoFocus
        {
            get { return this.autoFocusField; }
            set { this.autoFocusField = value; }
        }

        [XmlIgnore]
        public bool AutoFocusSpecified
        {
            get { return this.autoFocusFieldSpecified; }
            set { this.autoFocusFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "SourceCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/provisioning/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // A null namespace writes unqualified names, which matches the reader's check that an
            // attribute's namespace is empty.
            writer.WriteAttributeString(null, "VideoSourceToken", this.videoSourceTokenField);
            writer.WriteAttributeString(null, "MaximumPanMoves", this.maximumPanMovesField);
            writer.WriteAttributeString(null, "MaximumTiltMoves", this.maximumTiltMovesField);
            writer.WriteAttributeString(null, "MaximumZoomMoves", this.maximumZoomMovesField);
            writer.WriteAttributeString(null, "MaximumRollMoves", this.maximumRollMovesField);
            // For example, AutoLevel = true with AutoLevelSpecified = false writes no AutoLevel
            // attribute at all.
            if (this.autoLevelFieldSpecified)
            {
                writer.WriteAttributeString(null, "AutoLevel", writer.ToXml(this.autoLevelField));
            }
            // Attributes are written in declared order, with AutoLevel placed between the roll and
            // focus counts.
            writer.WriteAttributeString(null, "MaximumFocusMoves", this.maximumFocusMovesField);
            if (this.autoFocusFieldSpecified)
            {
                writer.WriteAttributeString(null, "AutoFocus", writer.ToXml(this.autoFocusField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes with no namespace are matched by name. A namespaced attribute
            // called, say, AutoLevel falls through to AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "VideoSourceToken":
                        this.videoSourceTokenField = reader.AttributeValue;
                        return true;
                    case "MaximumPanMoves":
                        this.maximumPanMovesField = reader.AttributeValue;
                        return true;
                    case "MaximumTiltMoves":
                        this.maximumTiltMovesField = reader.AttributeValue;
                        return true;
                    case "MaximumZoomMoves":
                        this.maximumZoomMovesField = reader.AttributeValue;
                        return true;
                    case "MaximumRollMoves":
                        this.maximumRollMovesField = reader.AttributeValue;
                        return true;
                    case "AutoLevel":
                        // The text is converted with ToBoolean, and the flag is then set so that a
                        // later write emits the attribute again.
                        this.autoLevelField = reader.ToBoolean(reader.AttributeValue);
                        this.autoLevelFieldSpecified = true;
                        return true;
                    case "MaximumFocusMoves":
                        this.maximumFocusMovesField = reader.AttributeValue;
                        return true;
                    case "AutoFocus":
                        this.autoFocusField = reader.ToBoolean(reader.AttributeValue);
                        this.autoFocusFieldSpecified = true;
                        return true;
                }
            }
            // Unmatched attributes are appended to AnyAttr, and every attribute is reported as
            // handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // All named data lives in attributes, so the content consists only of the extension
            // elements.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Every child element is appended to Any, because this type defines no named elements.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both extension arrays are passed by ref to Trim once reading is done, so either may
            // be replaced.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
