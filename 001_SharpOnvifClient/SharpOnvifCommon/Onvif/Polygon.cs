/*
 * Describes a polygon as a sequence of Point elements, each a Vector, in the ONVIF schema
 * namespace. ReadXmlElement appends each Point it reads to pointField, and EndXmlRead trims the
 * array. WriteXmlContent writes one Point element per array entry.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Polygon in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Polygon", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Polygon : XmlContract
    {
        private Vector[] pointField;

        [XmlElement("Point", Order = 0)]
        public Vector[] Point
        {
            get { return this.pointField; }
            set { this.pointField = value; }
        }

        protected override string XmlTypeName => "Polygon";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no points. Example: a four-entry array writes four Point
            // elements in array order.
            if (this.pointField != null)
            {
                foreach (Vector item in this.pointField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Point", item, "http://www.onvif.org/ver10/schema", "Vector");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Point":
                    // A Point from another namespace breaks to return false and is not added.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Points repeat, so each one is appended rather than assigned.
                    reader.Append(ref this.pointField, reader.ReadElementObject(() => new Vector()));
                    return true;
            }
            // There is no catch-all field, so any other element is left unconsumed.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.pointField);
        }
    }
}
