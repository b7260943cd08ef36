/*
 * Groups the focus move options of the ONVIF MoveOptions20 type into three optional parts,
 * Absolute, Relative and Continuous, each its own XmlContract type. WriteXmlContent emits them in
 * that fixed order through writer.WriteElement along with their schema type names. ReadXmlElement
 * builds each part by handing a factory to reader.ReadElementObject when both the element name and
 * the ONVIF namespace match. There is no open Any array, so unrecognised elements are reported
 * back as unhandled, and with no array fields the class does not override EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MoveOptions20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MoveOptions20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MoveOptions20 : XmlContract
    {
        private AbsoluteFocusOptions absoluteField;
        private RelativeFocusOptions20 relativeField;
        private ContinuousFocusOptions continuousField;

        [XmlElement(Order = 0)]
        public AbsoluteFocusOptions Absolute
        {
            get { return this.absoluteField; }
            set { this.absoluteField = value; }
        }

        [XmlElement(Order = 1)]
        public RelativeFocusOptions20 Relative
        {
            get { return this.relativeField; }
            set { this.relativeField = value; }
        }

        [XmlElement(Order = 2)]
        public ContinuousFocusOptions Continuous
        {
            get { return this.continuousField; }
            set { this.continuousField = value; }
        }

        protected override string XmlTypeName => "MoveOptions20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The order Absolute, Relative, Continuous follows the Order values on the properties;
            // the last two arguments give the schema type name written for each element.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Absolute", this.absoluteField, "http://www.onvif.org/ver10/schema", "AbsoluteFocusOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Relative", this.relativeField, "http://www.onvif.org/ver10/schema", "RelativeFocusOptions20");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Continuous", this.continuousField, "http://www.onvif.org/ver10/schema", "ContinuousFocusOptions");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Absolute":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lambda supplies the AbsoluteFocusOptions instance that
                    // ReadElementObject fills; a second Absolute element replaces the first.
                    this.absoluteField = reader.ReadElementObject(() => new AbsoluteFocusOptions());
                    return true;
                case "Relative":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.relativeField = reader.ReadElementObject(() => new RelativeFocusOptions20());
                    return true;
                case "Continuous":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.continuousField = reader.ReadElementObject(() => new ContinuousFocusOptions());
                    return true;
            }
            // Unknown names, and known names in another namespace, end here with false, since
            // there is no Any field to hold them.
            return false;
        }
    }
}
