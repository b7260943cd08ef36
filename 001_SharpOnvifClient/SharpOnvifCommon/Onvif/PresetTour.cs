/*
 * Describes a PTZ preset tour and converts it to and from XML: a name, a status, an auto-start
 * flag, a starting condition, a list of tour spots and an extension, plus a token attribute and
 * arbitrary extra attributes. WriteXmlAttributes and WriteXmlContent emit the data in the declared
 * Order. On reading, ReadXmlAttribute and ReadXmlElement each take one attribute or child at a
 * time and grow the arrays with reader.Append. EndXmlRead then passes those arrays to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PresetTour in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PresetTour", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PresetTour : XmlContract
    {
        private string nameField;
        private PTZPresetTourStatus statusField;
        private bool autoStartField;
        private PTZPresetTourStartingCondition startingConditionField;
        /// <summary>
        /// Starts out null and gains one entry for each TourSpot child read. It stays null when no
        /// spot has been read or set.
        /// </summary>
        private PTZPresetTourSpot[] tourSpotField;
        private PTZPresetTourExtension extensionField;
        private string tokenField;
        /// <summary>
        /// Collects every attribute other than an unqualified token, both when read and when
        /// written back.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 1)]
        public PTZPresetTourStatus Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        [XmlElement(Order = 2)]
        public bool AutoStart
        {
            get { return this.autoStartField; }
            set { this.autoStartField = value; }
        }

        [XmlElement(Order = 3)]
        public PTZPresetTourStartingCondition StartingCondition
        {
            get { return this.startingConditionField; }
            set { this.startingConditionField = value; }
        }

        [XmlElement("TourSpot", Order = 4)]
        public PTZPresetTourSpot[] TourSpot
        {
            get { return this.tourSpotField; }
            set { this.tourSpotField = value; }
        }

        [XmlElement(Order = 5)]
        public PTZPresetTourExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("token")]
        public string token
        {
            get { return this.tokenField; }
            set { this.tokenField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "PresetTour";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The token is written with no namespace. This matches ReadXmlAttribute, which accepts
            // token only when the attribute's namespace is empty.
            writer.WriteAttributeString(null, "token", this.tokenField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Always returns true, so no attribute is left unclaimed. An unqualified token sets
        /// tokenField; everything else, including a token attribute in some namespace, is appended
        /// to anyAttrField.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "token":
                        this.tokenField = reader.AttributeValue;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Children are written in the same sequence as their Order values, 0 to 5. Status,
        /// StartingCondition and Extension pass their ONVIF type names to WriteElement together
        /// with the value.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Name", this.nameField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Status", this.statusField, "http://www.onvif.org/ver10/schema", "PTZPresetTourStatus");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AutoStart", writer.ToXml(this.autoStartField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "StartingCondition", this.startingConditionField, "http://www.onvif.org/ver10/schema", "PTZPresetTourStartingCondition");
            // A null array writes no TourSpot elements at all. An array of three spots writes
            // three sibling TourSpot elements between StartingCondition and Extension.
            if (this.tourSpotField != null)
            {
                foreach (PTZPresetTourSpot item in this.tourSpotField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "TourSpot", item, "http://www.onvif.org/ver10/schema", "PTZPresetTourSpot");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZPresetTourExtension");
        }

        /// <summary>
        /// Each known name is accepted only in the ONVIF schema namespace. On a mismatch the code
        /// breaks out of the switch and the method returns false, as it does for any name not
        /// listed.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Name":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nameField = reader.ReadElementText();
                    return true;
                case "Status":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.statusField = reader.ReadElementObject(() => new PTZPresetTourStatus());
                    return true;
                case "AutoStart":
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
                    this.startingConditionField = reader.ReadElementObject(() => new PTZPresetTourStartingCondition());
                    return true;
                case "TourSpot":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // TourSpot may repeat, so each occurrence is appended rather than assigned.
                    // Repeated spots therefore accumulate instead of replacing one another.
                    reader.Append(ref this.tourSpotField, reader.ReadElementObject(() => new PTZPresetTourSpot()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZPresetTourExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the two arrays filled through Append are passed to Trim; the scalar and object
            // fields were assigned directly.
            reader.Trim(ref this.tourSpotField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
