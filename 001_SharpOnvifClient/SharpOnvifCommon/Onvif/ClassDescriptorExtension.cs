/*
 * Carries the extension block of a class descriptor: a repeatable list of OtherType entries and
 * one nested ClassDescriptorExtension2. Writing emits each OtherTypes item in array order,
 * followed by the Extension element. Reading appends every OtherTypes child to the array as it
 * arrives, and EndXmlRead trims that array at the end. Children that match neither name in the
 * schema namespace are reported back as unhandled by returning false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ClassDescriptorExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ClassDescriptorExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ClassDescriptorExtension : XmlContract
    {
        private OtherType[] otherTypesField;
        private ClassDescriptorExtension2 extensionField;

        [XmlElement("OtherTypes", Order = 0)]
        public OtherType[] OtherTypes
        {
            get { return this.otherTypesField; }
            set { this.otherTypesField = value; }
        }

        [XmlElement(Order = 1)]
        public ClassDescriptorExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "ClassDescriptorExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no OtherTypes elements. Each array entry becomes its own
            // element, named OtherTypes after the property but typed as OtherType.
            if (this.otherTypesField != null)
            {
                foreach (OtherType item in this.otherTypesField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "OtherTypes", item, "http://www.onvif.org/ver10/schema", "OtherType");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ClassDescriptorExtension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "OtherTypes":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Repeated OtherTypes elements accumulate through Append rather than replacing
                    // each other, so three such children yield a three-entry array.
                    reader.Append(ref this.otherTypesField, reader.ReadElementObject(() => new OtherType()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ClassDescriptorExtension2());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the OtherTypes array is passed to Trim; Extension is a single reference.
            reader.Trim(ref this.otherTypesField);
        }
    }
}
