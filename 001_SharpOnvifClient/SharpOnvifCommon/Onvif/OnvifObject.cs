/*
 * Maps an ONVIF Object to and from XML on top of OnvifObjectId, which supplies the ObjectId
 * attribute. It adds two attributes, Parent and ParentRelation, and three child elements,
 * Appearance, Behaviour and Extension. Each method calls the base implementation first, so
 * inherited attributes and content come before this type's own. Parent is an int whose presence is
 * tracked by a separate Specified flag: it is written only when that flag is set, and reading a
 * Parent attribute sets both.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Object in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Object", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OnvifObject : OnvifObjectId
    {
        private Appearance appearanceField;
        private Behaviour behaviourField;
        private ObjectExtension extensionField;
        /// <summary>
        /// Meaningful only when parentFieldSpecified is true; zero is a valid stored value and
        /// cannot signal absence by itself.
        /// </summary>
        private int parentField;
        /// <summary>
        /// Setting Parent does not set this flag. A caller that assigns Parent must also set
        /// ParentSpecified to true, or the attribute is left out of the output.
        /// </summary>
        private bool parentFieldSpecified;
        private string parentRelationField;

        [XmlElement(Order = 0)]
        public Appearance Appearance
        {
            get { return this.appearanceField; }
            set { this.appearanceField = value; }
        }

        [XmlElement(Order = 1)]
        public Behaviour Behaviour
        {
            get { return this.behaviourField; }
            set { this.behaviourField = value; }
        }

        [XmlElement(Order = 2)]
        public ObjectExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("Parent")]
        public int Parent
        {
            get { return this.parentField; }
            set { this.parentField = value; }
        }

        [XmlIgnore]
        public bool ParentSpecified
        {
            get { return this.parentFieldSpecified; }
            set { this.parentFieldSpecified = value; }
        }

        [XmlAttribute("ParentRelation")]
        public string ParentRelation
        {
            get { return this.parentRelationField; }
            set { this.parentRelationField = value; }
        }

        protected override string XmlTypeName => "Object";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Attribute order on the element is ObjectId from the base (when specified), then
            // Parent, then ParentRelation.
            base.WriteXmlAttributes(writer);
            if (this.parentFieldSpecified)
            {
                writer.WriteAttributeString(null, "Parent", writer.ToXml(this.parentField));
            }
            // ParentRelation has no Specified flag and is passed to the writer whether or not it
            // was set.
            writer.WriteAttributeString(null, "ParentRelation", this.parentRelationField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // Only attributes without a namespace are considered, so a Parent attribute in any
            // namespace is not bound here and the method returns false for it.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Parent":
                        // For example, Parent="7" stores 7 and marks it specified, so a later
                        // write emits the Parent attribute with 7 again.
                        this.parentField = reader.ToInt32(reader.AttributeValue);
                        this.parentFieldSpecified = true;
                        return true;
                    case "ParentRelation":
                        this.parentRelationField = reader.AttributeValue;
                        return true;
                }
            }
            return false;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            base.WriteXmlContent(writer);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Appearance", this.appearanceField, "http://www.onvif.org/ver10/schema", "Appearance");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Behaviour", this.behaviourField, "http://www.onvif.org/ver10/schema", "Behaviour");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ObjectExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Base elements are tried first; the switch below sees only the rest, and a repeated
            // child overwrites the earlier one.
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "Appearance":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.appearanceField = reader.ReadElementObject(() => new Appearance());
                    return true;
                case "Behaviour":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.behaviourField = reader.ReadElementObject(() => new Behaviour());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ObjectExtension());
                    return true;
            }
            return false;
        }
    }
}
