/*
 * Maps the ONVIF SupportInformation type, which holds an AttachmentData payload under Binary and
 * text under String, to and from XML. Unlike its siblings, it keeps no catch-all arrays and
 * overrides no attribute hooks and no EndXmlRead, so only these two child elements are recognized.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SupportInformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SupportInformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SupportInformation : XmlContract
    {
        private AttachmentData binaryField;
        private string stringField;

        [XmlElement(Order = 0)]
        public AttachmentData Binary
        {
            get { return this.binaryField; }
            set { this.binaryField = value; }
        }

        [XmlElement(Order = 1)]
        public string String
        {
            get { return this.stringField; }
            set { this.stringField = value; }
        }

        protected override string XmlTypeName => "SupportInformation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Both elements are passed to the writer on every call, Binary first as a nested
            // AttachmentData and then String, whether or not either field was set.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Binary", this.binaryField, "http://www.onvif.org/ver10/schema", "AttachmentData");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "String", this.stringField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Binary":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.binaryField = reader.ReadElementObject(() => new AttachmentData());
                    return true;
                case "String":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.stringField = reader.ReadElementText();
                    return true;
            }
            // Any other name, or Binary or String under another namespace, ends here with false;
            // this class has no Any array in which to keep such elements.
            return false;
        }
    }
}
