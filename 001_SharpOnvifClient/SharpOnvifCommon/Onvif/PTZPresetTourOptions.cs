/*
 * Maps the options a device reports for preset tours: an AutoStart boolean, nested
 * StartingCondition and TourSpot option objects, and open-ended extra elements and attributes.
 * WriteXmlContent always emits AutoStart, then the two nested objects with their schema type
 * names, then the extras. ReadXmlElement parses AutoStart with reader.ToBoolean and builds each
 * nested object through reader.ReadElementObject from a fresh instance. It sends every other child
 * into Any and returns true for all of them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZPresetTourOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPresetTourOptions : XmlContract
    {
        /// <summary>
        /// Has no Specified flag, so false is written as an explicit element; after a read, an
        /// omitted AutoStart and an explicit false both leave this false.
        /// </summary>
        private bool autoStartField;
        /// <summary>
        /// Null unless a StartingCondition element was read or a caller assigned it; a repeated
        /// element replaces the earlier object.
        /// </summary>
        private PTZPresetTourStartingConditionOptions startingConditionField;
        private PTZPresetTourSpotOptions tourSpotField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool AutoStart
        {
            get { return this.autoStartField; }
            set { this.autoStartField = value; }
        }

        [XmlElement(Order = 1)]
        public PTZPresetTourStartingConditionOptions StartingCondition
        {
            get { return this.startingConditionField; }
            set { this.startingConditionField = value; }
        }

        [XmlElement(Order = 2)]
        public PTZPresetTourSpotOptions TourSpot
        {
            get { return this.tourSpotField; }
            set { this.tourSpotField = value; }
        }

        [XmlAnyElement(Order = 3)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "PTZPresetTourOptions";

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
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AutoStart", writer.ToXml(this.autoStartField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "StartingCondition", this.startingConditionField, "http://www.onvif.org/ver10/schema", "PTZPresetTourStartingConditionOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "TourSpot", this.tourSpotField, "http://www.onvif.org/ver10/schema", "PTZPresetTourSpotOptions");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AutoStart":
                    // An AutoStart in another namespace breaks out of the switch and is kept in
                    // Any rather than parsed, so the field keeps its earlier value.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.autoStartField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "StartingCondition":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.startingConditionField = reader.ReadElementObject(() => new PTZPresetTourStartingConditionOptions());
                    return true;
                case "TourSpot":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tourSpotField = reader.ReadElementObject(() => new PTZPresetTourSpotOptions());
                    return true;
            }
            // Unmatched and foreign-namespace children are kept as extras, and true is returned
            // for every child.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both extra arrays are passed to reader.Trim by reference.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
