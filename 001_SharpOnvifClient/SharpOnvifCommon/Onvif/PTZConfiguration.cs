/*
 * Maps a PTZ configuration. On top of the ConfigurationEntity base, it carries a node token,
 * default coordinate-space names, a default speed and timeout, pan/tilt and zoom limits, an
 * extension object, three optional integer ramp attributes and any extra attributes. Each read and
 * write override calls the base implementation first, so the base's attributes and content come
 * before this type's own. Child elements are matched by local name plus the ONVIF schema
 * namespace, and nested objects are built through reader.ReadElementObject with a factory for each
 * type. Unlike the extension classes beside it, it keeps a catch-all only for attributes, not for
 * unknown child elements.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZConfiguration : ConfigurationEntity
    {
        private string nodeTokenField;
        /// <summary>
        /// The default space fields hold names as plain strings, read from and written to elements
        /// of the same names.
        /// </summary>
        private string defaultAbsolutePantTiltPositionSpaceField;
        private string defaultAbsoluteZoomPositionSpaceField;
        private string defaultRelativePanTiltTranslationSpaceField;
        private string defaultRelativeZoomTranslationSpaceField;
        private string defaultContinuousPanTiltVelocitySpaceField;
        private string defaultContinuousZoomVelocitySpaceField;
        /// <summary>
        /// Nested object fields are written with WriteElement and, on read, replaced by the object
        /// that ReadElementObject returns from its factory.
        /// </summary>
        private PTZSpeed defaultPTZSpeedField;
        /// <summary>
        /// Kept as the raw element text; the timeout is neither parsed nor range-checked here.
        /// </summary>
        private string defaultPTZTimeoutField;
        private PanTiltLimits panTiltLimitsField;
        private ZoomLimits zoomLimitsField;
        private PTZConfigurationExtension extensionField;
        /// <summary>
        /// An int alone cannot tell an absent attribute from 0, so each ramp value has a companion
        /// Specified flag. Only that flag decides whether the attribute is written.
        /// </summary>
        private int moveRampField;
        private bool moveRampFieldSpecified;
        /// <summary>
        /// PresetRamp value, paired with presetRampFieldSpecified in the same way as MoveRamp.
        /// </summary>
        private int presetRampField;
        private bool presetRampFieldSpecified;
        /// <summary>
        /// PresetTourRamp value, paired with presetTourRampFieldSpecified in the same way.
        /// </summary>
        private int presetTourRampField;
        private bool presetTourRampFieldSpecified;
        /// <summary>
        /// Holds attributes that neither the base class nor the three ramp cases claim.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string NodeToken
        {
            get { return this.nodeTokenField; }
            set { this.nodeTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string DefaultAbsolutePantTiltPositionSpace
        {
            get { return this.defaultAbsolutePantTiltPositionSpaceField; }
            set { this.defaultAbsolutePantTiltPositionSpaceField = value; }
        }

        [XmlElement(Order = 2)]
        public string DefaultAbsoluteZoomPositionSpace
        {
            get { return this.defaultAbsoluteZoomPositionSpaceField; }
            set { this.defaultAbsoluteZoomPositionSpaceField = value; }
        }

        [XmlElement(Order = 3)]
        public string DefaultRelativePanTiltTranslationSpace
        {
            get { return this.defaultRelativePanTiltTranslationSpaceField; }
            set { this.defaultRelativePanTiltTranslationSpaceField = value; }
        }

        [XmlElement(Order = 4)]
        public string DefaultRelativeZoomTranslationSpace
        {
            get { return this.defaultRelativeZoomTranslationSpaceField; }
            set { this.defaultRelativeZoomTranslationSpaceField = value; }
        }

        [XmlElement(Order = 5)]
        public string DefaultContinuousPanTiltVelocitySpace
        {
            get { return this.defaultContinuousPanTiltVelocitySpaceField; }
            set { this.defaultContinuousPanTiltVelocitySpaceField = value; }
        }

        [XmlElement(Order = 6)]
        public string DefaultContinuousZoomVelocitySpace
        {
            get { return this.defaultContinuousZoomVelocitySpaceField; }
            set { this.defaultContinuousZoomVelocitySpaceField = value; }
        }

        [XmlElement(Order = 7)]
        public PTZSpeed DefaultPTZSpeed
        {
            get { return this.defaultPTZSpeedField; }
            set { this.defaultPTZSpeedField = value; }
        }

        [XmlElement(Order = 8)]
        public string DefaultPTZTimeout
        {
            get { return this.defaultPTZTimeoutField; }
            set { this.defaultPTZTimeoutField = value; }
        }

        [XmlElement(Order = 9)]
        public PanTiltLimits PanTiltLimits
        {
            get { return this.panTiltLimitsField; }
            set { this.panTiltLimitsField = value; }
        }

        [XmlElement(Order = 10)]
        public ZoomLimits ZoomLimits
        {
            get { return this.zoomLimitsField; }
            set { this.zoomLimitsField = value; }
        }

        [XmlElement(Order = 11)]
        public PTZConfigurationExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        /// <summary>
        /// Serialized as an unqualified attribute, but only while MoveRampSpecified is true.
        /// Setting this property alone leaves the flag false, so nothing is written.
        /// </summary>
        [XmlAttribute("MoveRamp")]
        public int MoveRamp
        {
            get { return this.moveRampField; }
            set { this.moveRampField = value; }
        }

        /// <summary>
        /// Must be set to true next to MoveRamp for the attribute to be emitted. Reading a MoveRamp
        /// attribute sets it automatically.
        /// </summary>
        [XmlIgnore]
        public bool MoveRampSpecified
        {
            get { return this.moveRampFieldSpecified; }
            set { this.moveRampFieldSpecified = value; }
        }

        /// <summary>
        /// Written only while PresetRampSpecified is true.
        /// </summary>
        [XmlAttribute("PresetRamp")]
        public int PresetRamp
        {
            get { return this.presetRampField; }
            set { this.presetRampField = value; }
        }

        /// <summary>
        /// Must be true for PresetRamp to be written; reading sets it.
        /// </summary>
        [XmlIgnore]
        public bool PresetRampSpecified
        {
            get { return this.presetRampFieldSpecified; }
            set { this.presetRampFieldSpecified = value; }
        }

        /// <summary>
        /// Written only while PresetTourRampSpecified is true.
        /// </summary>
        [XmlAttribute("PresetTourRamp")]
        public int PresetTourRamp
        {
            get { return this.presetTourRampField; }
            set { this.presetTourRampField = value; }
        }

        /// <summary>
        /// Must be true for PresetTourRamp to be written; reading sets it.
        /// </summary>
        [XmlIgnore]
        public bool PresetTourRampSpecified
        {
            get { return this.presetTourRampFieldSpecified; }
            set { this.presetTourRampFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        /// <summary>
        /// The type name and namespace handed to the base class through these overrides match the
        /// XmlType attribute on the class.
        /// </summary>
        protected override string XmlTypeName => "PTZConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Emits the base attributes first, then each ramp attribute whose flag is set, then the
        /// captured extras. Example: MoveRamp = 5 with MoveRampSpecified = true writes MoveRamp
        /// with the text from writer.ToXml(5). With the flag false, nothing is written even though
        /// the value is 5.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            base.WriteXmlAttributes(writer);
            if (this.moveRampFieldSpecified)
            {
                // The null namespace makes the attribute unqualified, which matches the
                // empty-namespace check on the read side.
                writer.WriteAttributeString(null, "MoveRamp", writer.ToXml(this.moveRampField));
            }
            if (this.presetRampFieldSpecified)
            {
                writer.WriteAttributeString(null, "PresetRamp", writer.ToXml(this.presetRampField));
            }
            if (this.presetTourRampFieldSpecified)
            {
                writer.WriteAttributeString(null, "PresetTourRamp", writer.ToXml(this.presetTourRampField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// The base class gets first claim on each attribute. Unclaimed attributes are tested
        /// against the ramp names, and anything else falls through to anyAttrField, so the method
        /// returns true in every case.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // Ramp names are recognised only without a namespace. A MoveRamp attribute in some
            // other namespace goes to anyAttrField and leaves moveRampFieldSpecified false.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "MoveRamp":
                        // Value and flag are set together, so a later write emits the attribute
                        // again. Example: MoveRamp="3" leaves moveRampField at 3 with the flag
                        // true. The text is converted by reader.ToInt32.
                        this.moveRampField = reader.ToInt32(reader.AttributeValue);
                        this.moveRampFieldSpecified = true;
                        return true;
                    case "PresetRamp":
                        this.presetRampField = reader.ToInt32(reader.AttributeValue);
                        this.presetRampFieldSpecified = true;
                        return true;
                    case "PresetTourRamp":
                        this.presetTourRampField = reader.ToInt32(reader.AttributeValue);
                        this.presetTourRampFieldSpecified = true;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Writes the base content, then this type's elements in the order of their Order values 0
        /// to 11. Nested objects are passed with both their element name and their schema type
        /// name.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "NodeToken", this.nodeTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DefaultAbsolutePantTiltPositionSpace", this.defaultAbsolutePantTiltPositionSpaceField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DefaultAbsoluteZoomPositionSpace", this.defaultAbsoluteZoomPositionSpaceField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DefaultRelativePanTiltTranslationSpace", this.defaultRelativePanTiltTranslationSpaceField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DefaultRelativeZoomTranslationSpace", this.defaultRelativeZoomTranslationSpaceField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DefaultContinuousPanTiltVelocitySpace", this.defaultContinuousPanTiltVelocitySpaceField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DefaultContinuousZoomVelocitySpace", this.defaultContinuousZoomVelocitySpaceField);
            // Unlike the string fields, nested objects go through WriteElement, with the schema
            // type name, here PTZSpeed, as the last two arguments.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "DefaultPTZSpeed", this.defaultPTZSpeedField, "http://www.onvif.org/ver10/schema", "PTZSpeed");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DefaultPTZTimeout", this.defaultPTZTimeoutField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PanTiltLimits", this.panTiltLimitsField, "http://www.onvif.org/ver10/schema", "PanTiltLimits");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ZoomLimits", this.zoomLimitsField, "http://www.onvif.org/ver10/schema", "ZoomLimits");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZConfigurationExtension");
        }

        /// <summary>
        /// The base class gets first claim on each child element. A matching case reads the value
        /// and returns true. A known name in the wrong namespace breaks out of the switch, and so
        /// does any unknown name, both reaching return false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "NodeToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementText supplies the element's text, which is stored as is here and
                    // for each other string field.
                    this.nodeTokenField = reader.ReadElementText();
                    return true;
                case "DefaultAbsolutePantTiltPositionSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.defaultAbsolutePantTiltPositionSpaceField = reader.ReadElementText();
                    return true;
                case "DefaultAbsoluteZoomPositionSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.defaultAbsoluteZoomPositionSpaceField = reader.ReadElementText();
                    return true;
                case "DefaultRelativePanTiltTranslationSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.defaultRelativePanTiltTranslationSpaceField = reader.ReadElementText();
                    return true;
                case "DefaultRelativeZoomTranslationSpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.defaultRelativeZoomTranslationSpaceField = reader.ReadElementText();
                    return true;
                case "DefaultContinuousPanTiltVelocitySpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.defaultContinuousPanTiltVelocitySpaceField = reader.ReadElementText();
                    return true;
                case "DefaultContinuousZoomVelocitySpace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.defaultContinuousZoomVelocitySpaceField = reader.ReadElementText();
                    return true;
                case "DefaultPTZSpeed":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory supplies the instance that ReadElementObject returns, and the
                    // assignment replaces whatever object this field held before.
                    this.defaultPTZSpeedField = reader.ReadElementObject(() => new PTZSpeed());
                    return true;
                case "DefaultPTZTimeout":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.defaultPTZTimeoutField = reader.ReadElementText();
                    return true;
                case "PanTiltLimits":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.panTiltLimitsField = reader.ReadElementObject(() => new PanTiltLimits());
                    return true;
                case "ZoomLimits":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.zoomLimitsField = reader.ReadElementObject(() => new ZoomLimits());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZConfigurationExtension());
                    return true;
            }
            // There is no Any field for child elements, so unclaimed ones are reported as not
            // handled. What happens to them is left to the code that called this override.
            return false;
        }

        /// <summary>
        /// Runs the base end-of-read step, then passes only the attribute collection to
        /// reader.Trim, since this type has no raw element collection.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
