/*
 * Maps an ONVIF PTZNode, a DeviceEntity that carries a name, its supported PTZ spaces, a preset
 * limit, home support, a list of auxiliary commands and a nested extension, plus two optional
 * boolean attributes. Each override calls the DeviceEntity version first. On write, the base
 * attributes and content come before this type's own; on read, anything the base claims is not
 * examined here. The nested SupportedPTZSpaces and Extension objects are built through
 * reader.ReadElementObject and written with their schema type names. AuxiliaryCommands repeats, so
 * each occurrence is added to an array while reading, and each array entry becomes its own element
 * on write.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZNode in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZNode", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZNode : DeviceEntity
    {
        private string nameField;
        private PTZSpaces supportedPTZSpacesField;
        /// <summary>
        /// Parsed with reader.ToInt32 and always written, so 0 is sent when no value was ever set
        /// or read.
        /// </summary>
        private int maximumNumberOfPresetsField;
        private bool homeSupportedField;
        /// <summary>
        /// Each entry becomes one AuxiliaryCommands element; a null array writes none.
        /// </summary>
        private string[] auxiliaryCommandsField;
        private PTZNodeExtension extensionField;
        /// <summary>
        /// FixedHomePosition and GeoMove are optional attributes: each value is written only when
        /// its Specified flag is true, and reading the attribute sets that flag.
        /// </summary>
        private bool fixedHomePositionField;
        private bool fixedHomePositionFieldSpecified;
        private bool geoMoveField;
        private bool geoMoveFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 1)]
        public PTZSpaces SupportedPTZSpaces
        {
            get { return this.supportedPTZSpacesField; }
            set { this.supportedPTZSpacesField = value; }
        }

        [XmlElement(Order = 2)]
        public int MaximumNumberOfPresets
        {
            get { return this.maximumNumberOfPresetsField; }
            set { this.maximumNumberOfPresetsField = value; }
        }

        [XmlElement(Order = 3)]
        public bool HomeSupported
        {
            get { return this.homeSupportedField; }
            set { this.homeSupportedField = value; }
        }

        [XmlElement("AuxiliaryCommands", Order = 4)]
        public string[] AuxiliaryCommands
        {
            get { return this.auxiliaryCommandsField; }
            set { this.auxiliaryCommandsField = value; }
        }

        [XmlElement(Order = 5)]
        public PTZNodeExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("FixedHomePosition")]
        public bool FixedHomePosition
        {
            get { return this.fixedHomePositionField; }
            set { this.fixedHomePositionField = value; }
        }

        [XmlIgnore]
        public bool FixedHomePositionSpecified
        {
            get { return this.fixedHomePositionFieldSpecified; }
            set { this.fixedHomePositionFieldSpecified = value; }
        }

        [XmlAttribute("GeoMove")]
        public bool GeoMove
        {
            get { return this.geoMoveField; }
            set { this.geoMoveField = value; }
        }

        [XmlIgnore]
        public bool GeoMoveSpecified
        {
            get { return this.geoMoveFieldSpecified; }
            set { this.geoMoveFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "PTZNode";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The base attributes are written first, so they come before FixedHomePosition,
            // GeoMove and the extras.
            base.WriteXmlAttributes(writer);
            if (this.fixedHomePositionFieldSpecified)
            {
                // Passed a null namespace, matching the read side, which accepts FixedHomePosition
                // only when the attribute's namespace is null or empty.
                writer.WriteAttributeString(null, "FixedHomePosition", writer.ToXml(this.fixedHomePositionField));
            }
            if (this.geoMoveFieldSpecified)
            {
                writer.WriteAttributeString(null, "GeoMove", writer.ToXml(this.geoMoveField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Attributes that DeviceEntity recognises stop here, so they never reach the switch or
            // AnyAttr.
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // Only unqualified attributes are matched by name; a FixedHomePosition or GeoMove
            // attribute in any namespace falls through to AnyAttr instead.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "FixedHomePosition":
                        this.fixedHomePositionField = reader.ToBoolean(reader.AttributeValue);
                        this.fixedHomePositionFieldSpecified = true;
                        return true;
                    case "GeoMove":
                        this.geoMoveField = reader.ToBoolean(reader.AttributeValue);
                        this.geoMoveFieldSpecified = true;
                        return true;
                }
            }
            // Attributes that neither the base nor the switch claims are kept, and true is
            // returned for all of them.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Base content is written first, so the DeviceEntity elements come before Name in the
            // output.
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Name", this.nameField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "SupportedPTZSpaces", this.supportedPTZSpacesField, "http://www.onvif.org/ver10/schema", "PTZSpaces");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MaximumNumberOfPresets", writer.ToXml(this.maximumNumberOfPresetsField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "HomeSupported", writer.ToXml(this.homeSupportedField));
            if (this.auxiliaryCommandsField != null)
            {
                foreach (string item in this.auxiliaryCommandsField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "AuxiliaryCommands", item);
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZNodeExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Elements the base handles take priority over the names below.
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "Name":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nameField = reader.ReadElementText();
                    return true;
                case "SupportedPTZSpaces":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each SupportedPTZSpaces element replaces any earlier value with a freshly
                    // built PTZSpaces.
                    this.supportedPTZSpacesField = reader.ReadElementObject(() => new PTZSpaces());
                    return true;
                case "MaximumNumberOfPresets":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maximumNumberOfPresetsField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "HomeSupported":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.homeSupportedField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "AuxiliaryCommands":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Called once per AuxiliaryCommands element, so three such children mean three
                    // Append calls on the same array field, passed by reference.
                    reader.Append(ref this.auxiliaryCommandsField, reader.ReadElementText());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZNodeExtension());
                    return true;
            }
            // There is no Any array, so unrecognised children, and known names in a foreign
            // namespace, return false, like anything the base declined.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The base finishes first; AuxiliaryCommands is trimmed along with the attributes
            // because it is also built up one element at a time.
            base.EndXmlRead(reader);
            reader.Trim(ref this.auxiliaryCommandsField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
