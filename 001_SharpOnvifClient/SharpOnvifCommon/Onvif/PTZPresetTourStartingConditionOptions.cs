/*
 * Maps the ranges and choices allowed for a tour starting condition: a recurring-time integer
 * range, a recurring-duration range and a list of permitted directions. Ranges are read into fresh
 * IntRange and DurationRange objects. Each Direction element is parsed by EnumXml and appended to
 * the array, and the array is written back as one element per item. Unknown attributes are
 * collected in AnyAttr, while unknown elements make ReadXmlElement return false. Both arrays are
 * trimmed when reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourStartingConditionOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZPresetTourStartingConditionOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPresetTourStartingConditionOptions : XmlContract
    {
        private IntRange recurringTimeField;
        private DurationRange recurringDurationField;
        /// <summary>
        /// Permitted directions, stored as enum values rather than strings; each item is converted
        /// through EnumXml.
        /// </summary>
        private PTZPresetTourDirection[] directionField;
        private PTZPresetTourStartingConditionOptionsExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public IntRange RecurringTime
        {
            get { return this.recurringTimeField; }
            set { this.recurringTimeField = value; }
        }

        [XmlElement(Order = 1)]
        public DurationRange RecurringDuration
        {
            get { return this.recurringDurationField; }
            set { this.recurringDurationField = value; }
        }

        /// <summary>
        /// A named element on an array makes XmlSerializer write repeated Direction elements
        /// without a wrapper.
        /// </summary>
        [XmlElement("Direction", Order = 2)]
        public PTZPresetTourDirection[] Direction
        {
            get { return this.directionField; }
            set { this.directionField = value; }
        }

        [XmlElement(Order = 3)]
        public PTZPresetTourStartingConditionOptionsExtension Extension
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

        protected override string XmlTypeName => "PTZPresetTourStartingConditionOptions";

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
            writer.WriteElement("http://www.onvif.org/ver10/schema", "RecurringTime", this.recurringTimeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "RecurringDuration", this.recurringDurationField, "http://www.onvif.org/ver10/schema", "DurationRange");
            // The null check keeps foreach from throwing. Example: a two-item array writes two
            // Direction elements in array order.
            if (this.directionField != null)
            {
                foreach (PTZPresetTourDirection item in this.directionField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Direction", EnumXml.ToXml(item));
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZPresetTourStartingConditionOptionsExtension");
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
                    // RecurringTime here is a range object, unlike the single int with a Specified
                    // flag in PTZPresetTourStartingCondition.
                    this.recurringTimeField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "RecurringDuration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.recurringDurationField = reader.ReadElementObject(() => new DurationRange());
                    return true;
                case "Direction":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each Direction occurrence is parsed and appended, so repeated elements build
                    // the list instead of overwriting each other.
                    reader.Append(ref this.directionField, EnumXml.ParsePTZPresetTourDirection(reader.ReadElementText()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZPresetTourStartingConditionOptionsExtension());
                    return true;
            }
            // Elements with other names or namespaces are not consumed, because this type has no
            // storage for them.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // directionField is trimmed alongside the attribute array because Append grows it
            // during the read.
            reader.Trim(ref this.directionField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
