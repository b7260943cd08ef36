/*
 * Maps the starting condition of a preset tour between objects and XML. Three optional values each
 * have a Specified flag: RecurringTime and Direction as elements, and RandomPresetOrder as an
 * unqualified attribute. Each is written only when its flag is true, and reading a value sets its
 * flag. RecurringDuration is kept as raw text. Attributes other than an unqualified
 * RandomPresetOrder go to AnyAttr, while unknown elements are not kept and ReadXmlElement returns
 * false for them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourStartingCondition in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZPresetTourStartingCondition", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPresetTourStartingCondition : XmlContract
    {
        /// <summary>
        /// Meaningful only together with recurringTimeFieldSpecified; the default 0 with the flag
        /// false writes nothing.
        /// </summary>
        private int recurringTimeField;
        private bool recurringTimeFieldSpecified;
        private string recurringDurationField;
        /// <summary>
        /// Enum value whose XML text is produced and parsed by EnumXml.
        /// </summary>
        private PTZPresetTourDirection directionField;
        private bool directionFieldSpecified;
        private PTZPresetTourStartingConditionExtension extensionField;
        /// <summary>
        /// Serialised as an attribute rather than an element, so it goes through the attribute
        /// hooks.
        /// </summary>
        private bool randomPresetOrderField;
        private bool randomPresetOrderFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public int RecurringTime
        {
            get { return this.recurringTimeField; }
            set { this.recurringTimeField = value; }
        }

        [XmlIgnore]
        public bool RecurringTimeSpecified
        {
            get { return this.recurringTimeFieldSpecified; }
            set { this.recurringTimeFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public string RecurringDuration
        {
            get { return this.recurringDurationField; }
            set { this.recurringDurationField = value; }
        }

        [XmlElement(Order = 2)]
        public PTZPresetTourDirection Direction
        {
            get { return this.directionField; }
            set { this.directionField = value; }
        }

        [XmlIgnore]
        public bool DirectionSpecified
        {
            get { return this.directionFieldSpecified; }
            set { this.directionFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public PTZPresetTourStartingConditionExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        /// <summary>
        /// The XmlAttribute mapping matches the hand-written hooks, which also read and write
        /// RandomPresetOrder as an attribute.
        /// </summary>
        [XmlAttribute("RandomPresetOrder")]
        public bool RandomPresetOrder
        {
            get { return this.randomPresetOrderField; }
            set { this.randomPresetOrderField = value; }
        }

        [XmlIgnore]
        public bool RandomPresetOrderSpecified
        {
            get { return this.randomPresetOrderFieldSpecified; }
            set { this.randomPresetOrderFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "PTZPresetTourStartingCondition";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Written with a null namespace to match the read side, which accepts the name only
            // when the attribute has no namespace.
            if (this.randomPresetOrderFieldSpecified)
            {
                writer.WriteAttributeString(null, "RandomPresetOrder", writer.ToXml(this.randomPresetOrderField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attributes are matched by name. A namespaced attribute called
            // RandomPresetOrder is appended to AnyAttr instead of setting the field.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "RandomPresetOrder":
                        // AttributeValue is used because an attribute has no element text to read.
                        this.randomPresetOrderField = reader.ToBoolean(reader.AttributeValue);
                        this.randomPresetOrderFieldSpecified = true;
                        return true;
                }
            }
            // Every other attribute is kept, so this hook always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Example: RecurringTime = 5 with RecurringTimeSpecified false writes no element;
            // setting the flag writes 5 through ToXml.
            if (this.recurringTimeFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "RecurringTime", writer.ToXml(this.recurringTimeField));
            }
            // RecurringDuration has no flag and is handed to WriteElementString as it stands.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RecurringDuration", this.recurringDurationField);
            if (this.directionFieldSpecified)
            {
                // EnumXml.ToXml supplies the schema text for the enum value.
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Direction", EnumXml.ToXml(this.directionField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZPresetTourStartingConditionExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecurringTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ToInt32 converts the text, and the flag is set only once that conversion
                    // returns.
                    this.recurringTimeField = reader.ToInt32(reader.ReadElementText());
                    this.recurringTimeFieldSpecified = true;
                    return true;
                case "RecurringDuration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.recurringDurationField = reader.ReadElementText();
                    return true;
                case "Direction":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // EnumXml parses the enum from the element text before the flag is set.
                    this.directionField = EnumXml.ParsePTZPresetTourDirection(reader.ReadElementText());
                    this.directionFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZPresetTourStartingConditionExtension());
                    return true;
            }
            // Unknown and wrongly namespaced elements are left unconsumed, because this type has
            // no Any array.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the attribute array needs trimming.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
