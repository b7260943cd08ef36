/*
 * Holds the list of track entries returned by a track query in the ONVIF schema. Each
 * GetTracksResponseItem is written as a repeated Track element, followed by any extra elements.
 * Reading builds the Track array one element at a time with reader.Append and sends anything else
 * into Any, while every attribute goes to AnyAttr. EndXmlRead then trims all three arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// GetTracksResponseList in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("GetTracksResponseList", Namespace = "http://www.onvif.org/ver10/schema")]
    public class GetTracksResponseList : XmlContract
    {
        /// <summary>
        /// Stays null when no Track element was read; writing treats null as an empty list.
        /// </summary>
        private GetTracksResponseItem[] trackField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("Track", Order = 0)]
        public GetTracksResponseItem[] Track
        {
            get { return this.trackField; }
            set { this.trackField = value; }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "GetTracksResponseList";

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
            // Each entry becomes its own Track element, so an array of three items writes three
            // sibling Track elements in array order.
            if (this.trackField != null)
            {
                foreach (GetTracksResponseItem item in this.trackField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Track", item, "http://www.onvif.org/ver10/schema", "GetTracksResponseItem");
                }
            }
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Track":
                    // A Track element in a foreign namespace is not treated as a track and lands
                    // in Any.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each Track element adds one item, keeping document order.
                    reader.Append(ref this.trackField, reader.ReadElementObject(() => new GetTracksResponseItem()));
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.trackField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
