/*
 * Data contract for the AACDecOptions schema type, with two optional IntList children, Bitrate and
 * SampleRateRange. Any other child element is kept as a raw XmlElement, so unknown content
 * survives a read followed by a write. Reading claims each known child by name and schema
 * namespace, appends everything else to Any, and trims that array when the element ends. Writing
 * emits the children in Order and then the kept extras.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AACDecOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AACDecOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AACDecOptions : XmlContract
    {
        private IntList bitrateField;
        private IntList sampleRateRangeField;
        /// <summary>
        /// Holds unrecognised children; during a read its length can exceed the item count until
        /// EndXmlRead trims it.
        /// </summary>
        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public IntList Bitrate
        {
            get { return this.bitrateField; }
            set { this.bitrateField = value; }
        }

        [XmlElement(Order = 1)]
        public IntList SampleRateRange
        {
            get { return this.sampleRateRangeField; }
            set { this.sampleRateRangeField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "AACDecOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null list writes nothing. 'IntList' is the declared type, so xsi:type appears only
            // for a value of another contract type.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Bitrate", this.bitrateField, "http://www.onvif.org/ver10/schema", "IntList");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "SampleRateRange", this.sampleRateRangeField, "http://www.onvif.org/ver10/schema", "IntList");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Bitrate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        // A Bitrate in another namespace breaks out of the switch and is kept in
                        // Any instead of being read as a list.
                        break;
                    }
                    this.bitrateField = reader.ReadElementObject(() => new IntList());
                    return true;
                case "SampleRateRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sampleRateRangeField = reader.ReadElementObject(() => new IntList());
                    return true;
            }
            // Every child not claimed above is accepted into Any, so this method never returns
            // false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Must run after the last Append, otherwise Any keeps spare null slots.
            reader.Trim(ref this.anyField);
        }
    }
}
