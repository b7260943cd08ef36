/*
 * Pairs a SourceTag string with a Destination string for one track of a recording job, plus kept
 * unknown elements and attributes. It lacks the Error and State fields that RecordingJobStateTrack
 * carries. Writing emits SourceTag, Destination, then Any; reading matches those two names in the
 * schema namespace, stores their text, sends other children to Any, and finally trims both raw
 * arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingJobTrack in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingJobTrack", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingJobTrack : XmlContract
    {
        private string sourceTagField;
        private string destinationField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string SourceTag
        {
            get { return this.sourceTagField; }
            set { this.sourceTagField = value; }
        }

        [XmlElement(Order = 1)]
        public string Destination
        {
            get { return this.destinationField; }
            set { this.destinationField = value; }
        }

        [XmlAnyElement(Order = 2)]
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

        protected override string XmlTypeName => "RecordingJobTrack";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Stores every attribute regardless of name and returns true for each.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Same sequence as the Order values on the properties: SourceTag, Destination, then
            // raw extras.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SourceTag", this.sourceTagField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Destination", this.destinationField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A SourceTag or Destination element in a different namespace breaks out and is kept
            // in anyField rather than setting a string field. Repeats of a matching element
            // overwrite, so the last one wins.
            switch (reader.LocalName)
            {
                case "SourceTag":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sourceTagField = reader.ReadElementText();
                    return true;
                case "Destination":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.destinationField = reader.ReadElementText();
                    return true;
            }
            // Unmatched children are retained, not dropped, so WriteAny can emit them again.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both go by reference, so Trim may replace either array.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
