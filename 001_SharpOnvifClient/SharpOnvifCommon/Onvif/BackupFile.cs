/*
 * Pairs a file name with its attachment payload. Name is written as a text element and Data as a
 * nested AttachmentData object tagged with its schema type name. Reading maps each child back by
 * local name and the schema namespace.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// BackupFile in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("BackupFile", Namespace = "http://www.onvif.org/ver10/schema")]
    public class BackupFile : XmlContract
    {
        private string nameField;
        private AttachmentData dataField;

        [XmlElement(Order = 0)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 1)]
        public AttachmentData Data
        {
            get { return this.dataField; }
            set { this.dataField = value; }
        }

        protected override string XmlTypeName => "BackupFile";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Name", this.nameField);
            // The last two arguments give the schema type of Data; how a null dataField is written
            // is left to WriteElement.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Data", this.dataField, "http://www.onvif.org/ver10/schema", "AttachmentData");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Name":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nameField = reader.ReadElementText();
                    return true;
                case "Data":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementObject receives a factory rather than an instance. Its result
                    // replaces dataField, so a repeated Data element keeps only the last one.
                    this.dataField = reader.ReadElementObject(() => new AttachmentData());
                    return true;
            }
            return false;
        }
    }
}
