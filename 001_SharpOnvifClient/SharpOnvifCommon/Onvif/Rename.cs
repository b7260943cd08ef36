/*
 * Maps the ONVIF Rename type, which pairs a from and a to object identifier as child elements.
 * Both are held as OnvifObjectId instances but written with the schema type name ObjectId. Each is
 * read through ReadElementObject with a factory creating a new OnvifObjectId. There is no
 * extension array, so unknown elements or foreign namespaces make ReadXmlElement return false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Rename in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Rename", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Rename : XmlContract
    {
        /// <summary>
        /// The lower-case member names match the schema element names from and to, which the read
        /// switch tests against.
        /// </summary>
        private OnvifObjectId fromField;
        private OnvifObjectId toField;

        [XmlElement(Order = 0)]
        public OnvifObjectId from
        {
            get { return this.fromField; }
            set { this.fromField = value; }
        }

        [XmlElement(Order = 1)]
        public OnvifObjectId to
        {
            get { return this.toField; }
            set { this.toField = value; }
        }

        protected override string XmlTypeName => "Rename";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The XML type name given here is the schema's ObjectId, which differs from the C#
            // class name OnvifObjectId.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "from", this.fromField, "http://www.onvif.org/ver10/schema", "ObjectId");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "to", this.toField, "http://www.onvif.org/ver10/schema", "ObjectId");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "from":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.fromField = reader.ReadElementObject(() => new OnvifObjectId());
                    return true;
                case "to":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.toField = reader.ReadElementObject(() => new OnvifObjectId());
                    return true;
            }
            return false;
        }
    }
}
