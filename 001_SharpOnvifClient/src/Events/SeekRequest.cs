/*
 * Body of the ONVIF events Seek request: a UTC position to seek to, an optional reverse flag and
 * extension elements. A separate Specified flag decides whether Reverse is written, and it is set
 * whenever Reverse is read. UtcTime has no such flag and is always written. Children are matched
 * by local name in the events namespace, in any order, and the rest are kept in Any.
 */
using SharpOnvifCommon.Xml;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    /// <remarks/>
    [XmlRoot("Seek", Namespace = "http://www.onvif.org/ver10/events/wsdl")]
    public class SeekRequest : XmlContract
    {
        private DateTime utcTimeField;
        private bool reverseField;
        /// <summary>
        /// Example: new SeekRequest(t, false, null) writes Reverse as false, while a default
        /// instance with only Reverse = true assigned writes no Reverse element because this flag
        /// stays false.
        /// </summary>
        private bool reverseFieldSpecified;

        private XmlElement[] anyField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public DateTime UtcTime
        {
            get
            {
                return this.utcTimeField;
            }
            set
            {
                this.utcTimeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public bool Reverse
        {
            get
            {
                return this.reverseField;
            }
            set
            {
                this.reverseField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool ReverseSpecified
        {
            get
            {
                return this.reverseFieldSpecified;
            }
            set
            {
                this.reverseFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        /// <remarks/>
        public SeekRequest()
        {
        }

        public SeekRequest(DateTime utcTime, bool reverse, XmlElement[] any)
        {
            utcTimeField = utcTime;
            reverseField = reverse;
            // Marks Reverse present even when reverse is false, so the explicit false is sent.
            reverseFieldSpecified = true;
            anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // UtcTime is written even if unset, as default(DateTime) converted by writer.ToXml.
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "UtcTime", writer.ToXml(utcTimeField));
            if (reverseFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "Reverse", writer.ToXml(reverseField));
            }
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "UtcTime" when reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl":
                    utcTimeField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "Reverse" when reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl":
                    // Parsed with reader.ToBoolean; the flag is raised so the value survives a
                    // later write.
                    reverseField = reader.ToBoolean(reader.ReadElementText());
                    reverseFieldSpecified = true;
                    return true;
                default:
                    reader.Append(ref anyField, reader.ReadAnyElement());
                    return true;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}
