/*
 * Carries a list of floats as repeated Items elements in the ONVIF schema namespace. Writing emits
 * one Items element per value. Reading passes each matching Items element to reader.Append, and
 * EndXmlRead hands the collected array to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FloatList in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FloatList", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FloatList : XmlContract
    {
        private float[] itemsField;

        [XmlElement("Items", Order = 0)]
        public float[] Items
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }

        protected override string XmlTypeName => "FloatList";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // With a null array, no Items elements are written.
            if (this.itemsField != null)
            {
                foreach (float item in this.itemsField)
                {
                    // The values 1.5 and 2 become two separate Items elements, not one
                    // space-separated string.
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Items", writer.ToXml(item));
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Items":
                    // An Items element from another namespace falls through to return false and
                    // leaves the array unchanged.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.itemsField, reader.ToSingle(reader.ReadElementText()));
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
