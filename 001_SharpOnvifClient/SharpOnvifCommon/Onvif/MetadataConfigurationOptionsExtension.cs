/*
 * Maps the ONVIF schema type MetadataConfigurationOptionsExtension to and from XML through the
 * XmlContract hooks. WriteXmlContent emits one CompressionType element per array entry, then the
 * nested Extension. ReadXmlElement claims those two element names only when they are in the ONVIF
 * schema namespace. Repeated CompressionType elements are gathered into one string array while
 * reading, and EndXmlRead passes that array to reader.Trim once reading ends; Extension is
 * delegated to MetadataConfigurationOptionsExtension2.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MetadataConfigurationOptionsExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MetadataConfigurationOptionsExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MetadataConfigurationOptionsExtension : XmlContract
    {
        /// <summary>
        /// Each entry becomes its own CompressionType element on output, so the order of the array
        /// is the order in the XML.
        /// </summary>
        private string[] compressionTypeField;
        private MetadataConfigurationOptionsExtension2 extensionField;

        [XmlElement("CompressionType", Order = 0)]
        public string[] CompressionType
        {
            get { return this.compressionTypeField; }
            set { this.compressionTypeField = value; }
        }

        [XmlElement(Order = 1)]
        public MetadataConfigurationOptionsExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "MetadataConfigurationOptionsExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array is skipped here, so no CompressionType element is written; an empty
            // array writes none either.
            if (this.compressionTypeField != null)
            {
                foreach (string item in this.compressionTypeField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "CompressionType", item);
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "MetadataConfigurationOptionsExtension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "CompressionType":
                    // A CompressionType element from another namespace breaks out of the switch
                    // and reaches the final return false, so this class does not consume it.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The field is passed by reference so the call can replace the array as
                    // entries arrive; two CompressionType elements read in order yield a two-entry
                    // array.
                    reader.Append(ref this.compressionTypeField, reader.ReadElementText());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new MetadataConfigurationOptionsExtension2());
                    return true;
            }
            // False reports the element as not handled here; this type has no catch-all Any array
            // to keep unknown elements.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.compressionTypeField);
        }
    }
}
