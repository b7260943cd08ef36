/*
 * Maps the ONVIF RotateOptions element to and from XML. It lists the supported RotateMode values,
 * an IntList of degrees, an optional Extension and a Reboot attribute with any other attributes.
 * Reboot is the one named attribute handled here, and a RebootSpecified flag controls whether it
 * is written. Reading appends repeated Mode elements and unmatched attributes into arrays that
 * EndXmlRead passes to Trim. Written child elements follow the Order values: Mode entries, then
 * DegreeList, then Extension.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RotateOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RotateOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RotateOptions : XmlContract
    {
        private RotateMode[] modeField;
        private IntList degreeListField;
        private RotateOptionsExtension extensionField;
        private bool rebootField;
        /// <summary>
        /// Set when a Reboot attribute is read; writing emits Reboot only while this is true, so
        /// the default false is left out unless asked for.
        /// </summary>
        private bool rebootFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlElement("Mode", Order = 0)]
        public RotateMode[] Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public IntList DegreeList
        {
            get { return this.degreeListField; }
            set { this.degreeListField = value; }
        }

        [XmlElement(Order = 2)]
        public RotateOptionsExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("Reboot")]
        public bool Reboot
        {
            get { return this.rebootField; }
            set { this.rebootField = value; }
        }

        [XmlIgnore]
        public bool RebootSpecified
        {
            get { return this.rebootFieldSpecified; }
            set { this.rebootFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "RotateOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.rebootFieldSpecified)
            {
                // The null namespace writes Reboot as an unqualified attribute, matching what
                // ReadXmlAttribute accepts.
                writer.WriteAttributeString(null, "Reboot", writer.ToXml(this.rebootField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only a Reboot attribute without a namespace is recognized; a namespaced Reboot, or
            // any other attribute, goes to AnyAttr instead.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Reboot":
                        // reader.ToBoolean converts the attribute text, and the flag is set so the
                        // value survives a round trip.
                        this.rebootField = reader.ToBoolean(reader.AttributeValue);
                        this.rebootFieldSpecified = true;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.modeField != null)
            {
                // Each supported mode becomes its own Mode element, so three modes give three
                // sibling elements.
                foreach (RotateMode item in this.modeField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(item));
                }
            }
            // DegreeList is written as one nested IntList object, not as repeated elements.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "DegreeList", this.degreeListField, "http://www.onvif.org/ver10/schema", "IntList");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "RotateOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each Mode element adds one entry, in document order, through Append by
                    // reference.
                    reader.Append(ref this.modeField, EnumXml.ParseRotateMode(reader.ReadElementText()));
                    return true;
                case "DegreeList":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A DegreeList element is read into a fresh IntList built by the factory; a
                    // second one replaces the first.
                    this.degreeListField = reader.ReadElementObject(() => new IntList());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new RotateOptionsExtension());
                    return true;
            }
            // Reached for unknown names and for known names in a foreign namespace; false leaves
            // the element unhandled here.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim covers the two arrays grown by Append; DegreeList and Extension are single
            // objects.
            reader.Trim(ref this.modeField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
