/*
 * Holds a list of ClassCandidate entries plus an optional Extension. Candidates repeat: each one
 * read is added to the array, and each array item is written as its own ClassCandidate element.
 * Extension is single, so a later one replaces an earlier one. Attributes of any name go into
 * AnyAttr, and EndXmlRead passes both arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ClassDescriptor in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ClassDescriptor", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ClassDescriptor : XmlContract
    {
        /// <summary>
        /// Null when no candidate has been read or set; WriteXmlContent checks for null before
        /// iterating.
        /// </summary>
        private ClassDescriptorClassCandidate[] classCandidateField;
        private ClassDescriptorExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("ClassCandidate", Order = 0)]
        public ClassDescriptorClassCandidate[] ClassCandidate
        {
            get { return this.classCandidateField; }
            set { this.classCandidateField = value; }
        }

        [XmlElement(Order = 1)]
        public ClassDescriptorExtension Extension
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

        protected override string XmlTypeName => "ClassDescriptor";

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
            // The null check means an unset array produces no ClassCandidate elements rather than
            // failing in foreach; an empty array also writes none.
            if (this.classCandidateField != null)
            {
                foreach (ClassDescriptorClassCandidate item in this.classCandidateField)
                {
                    // Each item is written under the ClassCandidate element name, in array order.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ClassCandidate", item, "http://www.onvif.org/ver10/schema", "ClassDescriptorClassCandidate");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ClassDescriptorExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ClassCandidate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Append takes the array by ref and adds the newly read candidate to it.
                    reader.Append(ref this.classCandidateField, reader.ReadElementObject(() => new ClassDescriptorClassCandidate()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ClassDescriptorExtension());
                    return true;
            }
            // Unknown elements, and known names in another namespace, are reported as unhandled.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Passes both arrays that Append builds to Trim.
            reader.Trim(ref this.classCandidateField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
