/*
 * Maps the schema's Merge element to and from XML by hand through the XmlContract hooks.
 * WriteXmlContent emits zero or more from elements and then one to element. ReadXmlElement fills
 * the same two fields as the reader meets each child. Repeated from elements build up through
 * reader.Append, and EndXmlRead passes the collected array to reader.Trim once the element has
 * been read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Merge in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Merge", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Merge : XmlContract
    {
        private OnvifObjectId[] fromField;
        private OnvifObjectId toField;

        [XmlElement("from", Order = 0)]
        public OnvifObjectId[] from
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

        protected override string XmlTypeName => "Merge";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null fromField writes no from elements. Otherwise each entry becomes its own from
            // element typed ObjectId, so three ids give three sibling from elements ahead of to.
            if (this.fromField != null)
            {
                foreach (OnvifObjectId item in this.fromField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "from", item, "http://www.onvif.org/ver10/schema", "ObjectId");
                }
            }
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
                    // Each from is appended rather than assigned, so repeated elements accumulate
                    // in document order.
                    reader.Append(ref this.fromField, reader.ReadElementObject(() => new OnvifObjectId()));
                    return true;
                // A second to element overwrites the first. A from or to in another namespace,
                // like any other child name, falls through to return false, reporting it as not
                // handled here.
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

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.fromField);
        }
    }
}
