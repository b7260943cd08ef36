/*
 * Carries recording capabilities: a service address, four boolean flags and a MaxStringLength
 * limit, mapped through the XmlContract hooks. WriteXmlContent emits the six named elements in
 * Order sequence, converting the bools and the int with writer.ToXml, and then appends the
 * extension elements; attributes come only from AnyAttr. ReadXmlElement matches each child by
 * local name and schema namespace, parses values with reader.ToBoolean and reader.ToInt32, and
 * diverts everything else into Any. EndXmlRead trims both catch-all arrays once the element has
 * been consumed.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingCapabilities : XmlContract
    {
        private string xAddrField;
        /// <summary>
        /// The four flags default to false, so a reply without, for example, DynamicTracks reads as
        /// false rather than as absent.
        /// </summary>
        private bool receiverSourceField;
        private bool mediaProfileSourceField;
        private bool dynamicRecordingsField;
        private bool dynamicTracksField;
        /// <summary>
        /// Read as Int32 with no range check in this class, and an absent element leaves 0.
        /// </summary>
        private int maxStringLengthField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string XAddr
        {
            get { return this.xAddrField; }
            set { this.xAddrField = value; }
        }

        [XmlElement(Order = 1)]
        public bool ReceiverSource
        {
            get { return this.receiverSourceField; }
            set { this.receiverSourceField = value; }
        }

        [XmlElement(Order = 2)]
        public bool MediaProfileSource
        {
            get { return this.mediaProfileSourceField; }
            set { this.mediaProfileSourceField = value; }
        }

        [XmlElement(Order = 3)]
        public bool DynamicRecordings
        {
            get { return this.dynamicRecordingsField; }
            set { this.dynamicRecordingsField = value; }
        }

        [XmlElement(Order = 4)]
        public bool DynamicTracks
        {
            get { return this.dynamicTracksField; }
            set { this.dynamicTracksField = value; }
        }

        [XmlElement(Order = 5)]
        public int MaxStringLength
        {
            get { return this.maxStringLengthField; }
            set { this.maxStringLengthField = value; }
        }

        [XmlAnyElement(Order = 6)]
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

        protected override string XmlTypeName => "RecordingCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute is collected here because this type declares none by name, and the
        /// method always reports the attribute as handled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // XAddr is passed as the raw string, unlike the flags and the limit, which
            // writer.ToXml converts first.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "XAddr", this.xAddrField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "ReceiverSource", writer.ToXml(this.receiverSourceField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MediaProfileSource", writer.ToXml(this.mediaProfileSourceField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DynamicRecordings", writer.ToXml(this.dynamicRecordingsField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DynamicTracks", writer.ToXml(this.dynamicTracksField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MaxStringLength", writer.ToXml(this.maxStringLengthField));
            // Extension elements always follow the six named ones, matching Any's Order of 6.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each case checks the namespace only after the name matches. A MaxStringLength
            // element in another namespace breaks out and lands in Any, and maxStringLengthField
            // keeps its earlier value.
            switch (reader.LocalName)
            {
                case "XAddr":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.xAddrField = reader.ReadElementText();
                    return true;
                case "ReceiverSource":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The text is read and then converted, and a second ReceiverSource element
                    // replaces the first value.
                    this.receiverSourceField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "MediaProfileSource":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.mediaProfileSourceField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "DynamicRecordings":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dynamicRecordingsField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "DynamicTracks":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dynamicTracksField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "MaxStringLength":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxStringLengthField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            // The breaks above also lead here, so this line handles every element the switch does
            // not return on.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Called after all children and attributes, so Trim sees the complete arrays built by
            // Append.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
