/*
 * Maps the ONVIF IntList element as a sequence of Items children, each carrying one integer.
 * Reading parses each matching Items element with ToInt32 and appends it, and EndXmlRead trims the
 * array. Writing emits one Items element per value.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IntList in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IntList", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IntList : XmlContract
    {
        private int[] itemsField;

        [XmlElement("Items", Order = 0)]
        public int[] Items
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }

        protected override string XmlTypeName => "IntList";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null or empty array writes no Items elements, so the two cannot be told apart in
            // the output.
            if (this.itemsField != null)
            {
                foreach (int item in this.itemsField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Items", writer.ToXml(item));
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Items":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // For example, Items elements holding 3 and then 7 yield an array of 3
                    // followed by 7, in document order.
                    reader.Append(ref this.itemsField, reader.ToInt32(reader.ReadElementText()));
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.itemsField);
        }
    }
}
