/*
 * Maps the ONVIF schema ConfigDescription element. It pairs an ItemListDescription, any number of
 * Messages entries and an optional extension with a qualified Name attribute, two optional
 * attributes and an open set of extra attributes. During a read, ReadXmlAttribute and
 * ReadXmlElement fill the fields one node at a time, and the reader's Append gathers repeated
 * Messages and unknown attributes into arrays; EndXmlRead then calls Trim on those arrays. During
 * a write, the optional attributes are emitted only when their Specified flags are set.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ConfigDescription in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ConfigDescription", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ConfigDescription : XmlContract
    {
        private ItemListDescription parametersField;
        private ConfigDescriptionMessages[] messagesField;
        private ConfigDescriptionExtension extensionField;
        private XmlQualifiedName nameField;
        private bool fixedField;
        /// <summary>
        /// fixedFieldSpecified and maxInstancesFieldSpecified record whether the matching attribute
        /// is present, since a bool or int alone cannot tell an absent attribute from false or 0.
        /// </summary>
        private bool fixedFieldSpecified;
        private int maxInstancesField;
        private bool maxInstancesFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public ItemListDescription Parameters
        {
            get { return this.parametersField; }
            set { this.parametersField = value; }
        }

        [XmlElement("Messages", Order = 1)]
        public ConfigDescriptionMessages[] Messages
        {
            get { return this.messagesField; }
            set { this.messagesField = value; }
        }

        [XmlElement(Order = 2)]
        public ConfigDescriptionExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("Name")]
        public XmlQualifiedName Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlAttribute("fixed")]
        public bool Fixed
        {
            get { return this.fixedField; }
            set { this.fixedField = value; }
        }

        [XmlIgnore]
        public bool FixedSpecified
        {
            get { return this.fixedFieldSpecified; }
            set { this.fixedFieldSpecified = value; }
        }

        [XmlAttribute("maxInstances")]
        public int maxInstances
        {
            get { return this.maxInstancesField; }
            set { this.maxInstancesField = value; }
        }

        [XmlIgnore]
        public bool maxInstancesSpecified
        {
            get { return this.maxInstancesFieldSpecified; }
            set { this.maxInstancesFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "ConfigDescription";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "Name", writer.QualifiedNameToString(this.nameField));
            // A new object has both flags false, so neither fixed nor maxInstances is written even
            // though the values default to false and 0. Setting Fixed without FixedSpecified
            // likewise writes nothing.
            if (this.fixedFieldSpecified)
            {
                writer.WriteAttributeString(null, "fixed", writer.ToXml(this.fixedField));
            }
            if (this.maxInstancesFieldSpecified)
            {
                writer.WriteAttributeString(null, "maxInstances", writer.ToXml(this.maxInstancesField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Reading fixed="true" stores true and also sets fixedFieldSpecified, so a later write
        /// emits the attribute again; maxInstances is paired with its flag the same way.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Name":
                        this.nameField = reader.ToQualifiedName(reader.AttributeValue);
                        return true;
                    case "fixed":
                        this.fixedField = reader.ToBoolean(reader.AttributeValue);
                        this.fixedFieldSpecified = true;
                        return true;
                    case "maxInstances":
                        this.maxInstancesField = reader.ToInt32(reader.AttributeValue);
                        this.maxInstancesFieldSpecified = true;
                        return true;
                }
            }
            // Every attribute not matched above, whether namespaced or an unknown plain name, is
            // appended to anyAttrField, so this method always returns true. The same array is
            // passed to WriteAnyAttributes on output.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Parameters", this.parametersField, "http://www.onvif.org/ver10/schema", "ItemListDescription");
            if (this.messagesField != null)
            {
                // Each array entry becomes its own Messages element, in array order; a null array
                // writes none.
                foreach (ConfigDescriptionMessages item in this.messagesField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Messages", item, "http://www.onvif.org/ver10/schema", "ConfigDescriptionMessages");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ConfigDescriptionExtension");
        }

        /// <summary>
        /// Parameters and Extension are single values, so a repeated child overwrites the earlier
        /// one, unlike Messages.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Parameters":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.parametersField = reader.ReadElementObject(() => new ItemListDescription());
                    return true;
                case "Messages":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each Messages child is appended rather than assigned, so repeated elements
                    // accumulate in document order instead of replacing one another.
                    reader.Append(ref this.messagesField, reader.ReadElementObject(() => new ConfigDescriptionMessages()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ConfigDescriptionExtension());
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Runs after all attributes and children have been read and Trims the two arrays that
        /// Append built up. A new field filled through Append would need the same Trim call here.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.messagesField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
