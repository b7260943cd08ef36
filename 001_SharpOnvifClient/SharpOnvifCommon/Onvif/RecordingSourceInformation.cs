/*
 * Holds descriptive information about a recording's source as five text values, SourceId, Name,
 * Location, Description and Address, plus kept unknown elements and attributes. WriteXmlContent
 * emits the five as text elements in their Order sequence and then the raw extras. ReadXmlElement
 * matches each child on local name and schema namespace, stores the text of the five known ones,
 * and appends everything else to Any; EndXmlRead then passes both raw arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingSourceInformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingSourceInformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingSourceInformation : XmlContract
    {
        /// <summary>
        /// All five descriptive values are held as plain strings, with no parsing or validation in
        /// this type.
        /// </summary>
        private string sourceIdField;
        private string nameField;
        private string locationField;
        private string descriptionField;
        private string addressField;
        /// <summary>
        /// Collects child elements that matched no case in ReadXmlElement.
        /// </summary>
        private XmlElement[] anyField;
        /// <summary>
        /// Collects every attribute, as ReadXmlAttribute appends each one without a name check.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string SourceId
        {
            get { return this.sourceIdField; }
            set { this.sourceIdField = value; }
        }

        [XmlElement(Order = 1)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 2)]
        public string Location
        {
            get { return this.locationField; }
            set { this.locationField = value; }
        }

        [XmlElement(Order = 3)]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlElement(Order = 4)]
        public string Address
        {
            get { return this.addressField; }
            set { this.addressField = value; }
        }

        [XmlAnyElement(Order = 5)]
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

        protected override string XmlTypeName => "RecordingSourceInformation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Each attribute is appended unconditionally and the method returns true every time.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Element order here follows the Order values 0 through 4, then Any at 5.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SourceId", this.sourceIdField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Name", this.nameField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Location", this.locationField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Description", this.descriptionField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Address", this.addressField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Every case requires the schema namespace; a known name from another namespace, such
            // as Name in a different namespace, breaks out and is appended to anyField. A repeated
            // element overwrites the earlier text.
            switch (reader.LocalName)
            {
                case "SourceId":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sourceIdField = reader.ReadElementText();
                    return true;
                case "Name":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nameField = reader.ReadElementText();
                    return true;
                case "Location":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.locationField = reader.ReadElementText();
                    return true;
                case "Description":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.descriptionField = reader.ReadElementText();
                    return true;
                case "Address":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Address is stored as text only; nothing here parses or resolves it.
                    this.addressField = reader.ReadElementText();
                    return true;
            }
            // Reached for unknown names and namespace mismatches; the method returns true on every
            // path.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Passed by reference, so Trim may replace either array.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
