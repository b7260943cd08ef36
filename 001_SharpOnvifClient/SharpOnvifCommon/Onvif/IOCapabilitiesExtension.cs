/*
 * Maps the ONVIF IOCapabilitiesExtension schema type to and from XML by hand through the
 * XmlContract overrides, while the System.Xml.Serialization attributes describe the same shape for
 * XmlSerializer. Writing puts any held attributes on the element. It then writes content in the
 * Order sequence of the properties: unknown elements, optional Auxiliary, each AuxiliaryCommands
 * string, then Extension. Reading dispatches on element local name and namespace, and anything
 * unmatched is kept as a raw element in Any rather than rejected. Arrays grow one element at a
 * time through Append while reading and are passed to Trim in EndXmlRead, so a new repeated field
 * needs both calls.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IOCapabilitiesExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IOCapabilitiesExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IOCapabilitiesExtension : XmlContract
    {
        private bool auxiliaryField;
        /// <summary>
        /// Presence flag for Auxiliary, since the bool alone cannot tell false from absent. The
        /// element is written only when this is true, and reading an Auxiliary element sets it.
        /// </summary>
        private bool auxiliaryFieldSpecified;
        private string[] auxiliaryCommandsField;
        private IOCapabilitiesExtension2 extensionField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public bool Auxiliary
        {
            get { return this.auxiliaryField; }
            set { this.auxiliaryField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. Assigning Auxiliary does not change it, so
        /// callers set both for Auxiliary to be written.
        /// </summary>
        [XmlIgnore]
        public bool AuxiliarySpecified
        {
            get { return this.auxiliaryFieldSpecified; }
            set { this.auxiliaryFieldSpecified = value; }
        }

        [XmlElement("AuxiliaryCommands", Order = 2)]
        public string[] AuxiliaryCommands
        {
            get { return this.auxiliaryCommandsField; }
            set { this.auxiliaryCommandsField = value; }
        }

        [XmlElement(Order = 3)]
        public IOCapabilitiesExtension2 Extension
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

        protected override string XmlTypeName => "IOCapabilitiesExtension";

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
            // Unknown elements go out first, ahead of Auxiliary, matching Order = 0 on Any. An
            // unknown element that followed Auxiliary on input is therefore written before it.
            writer.WriteAny(this.anyField);
            if (this.auxiliaryFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Auxiliary", writer.ToXml(this.auxiliaryField));
            }
            if (this.auxiliaryCommandsField != null)
            {
                // One AuxiliaryCommands element per array entry: {"a", "b"} gives two sibling
                // elements, and a null array writes none.
                foreach (string item in this.auxiliaryCommandsField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "AuxiliaryCommands", item);
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "IOCapabilitiesExtension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Auxiliary":
                    // A matching local name in another namespace breaks out of the switch and ends
                    // up in Any below, like any unknown element.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated Auxiliary element overwrites the earlier value, and the flag
                    // stays true.
                    this.auxiliaryField = reader.ToBoolean(reader.ReadElementText());
                    this.auxiliaryFieldSpecified = true;
                    return true;
                case "AuxiliaryCommands":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.auxiliaryCommandsField, reader.ReadElementText());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new IOCapabilitiesExtension2());
                    return true;
            }
            // Fallback for every unmatched element, so this method returns true on every path and
            // no child is reported as unhandled.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.auxiliaryCommandsField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
