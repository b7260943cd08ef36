/*
 * Body of the WS-BaseNotification RenewResponse: the granted termination time, an optional current
 * time and extension elements. A separate Specified flag tracks whether CurrentTime is present,
 * and both writing and reading consult it. CurrentTime therefore appears on the wire only when set
 * through the constructor, through CurrentTimeSpecified, or by a read that found the element.
 * Unknown children go to Any and are trimmed when reading ends.
 */
using SharpOnvifCommon.Xml;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    /// <remarks/>
    [XmlRoot("RenewResponse", Namespace = "http://docs.oasis-open.org/wsn/b-2")]
    public class RenewResponse : XmlContract
    {
        private DateTime terminationTimeField;
        private DateTime currentTimeField;
        /// <summary>
        /// Controls whether CurrentTime is written; assigning CurrentTime alone leaves this false,
        /// so the value would be dropped on output.
        /// </summary>
        private bool currentTimeFieldSpecified;
        private XmlElement[] anyField;

        /// <remarks/>
        [XmlElement(Order = 0, IsNullable = true)]
        public DateTime TerminationTime
        {
            get
            {
                return this.terminationTimeField;
            }
            set
            {
                this.terminationTimeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public DateTime CurrentTime
        {
            get
            {
                return this.currentTimeField;
            }
            set
            {
                this.currentTimeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool CurrentTimeSpecified
        {
            get
            {
                return this.currentTimeFieldSpecified;
            }
            set
            {
                this.currentTimeFieldSpecified = value;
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
        public RenewResponse()
        {
        }

        public RenewResponse(DateTime terminationTime, DateTime currentTime, XmlElement[] any)
        {
            terminationTimeField = terminationTime;
            currentTimeField = currentTime;
            // The full constructor always marks CurrentTime present, so it is written even when
            // currentTime is default(DateTime).
            currentTimeFieldSpecified = true;
            anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // TerminationTime has no flag and is written unconditionally, even as
            // default(DateTime) when never set.
            writer.WriteElementString("http://docs.oasis-open.org/wsn/b-2", "TerminationTime", writer.ToXml(terminationTimeField));
            if (currentTimeFieldSpecified)
            {
                writer.WriteElementString("http://docs.oasis-open.org/wsn/b-2", "CurrentTime", writer.ToXml(currentTimeField));
            }
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "TerminationTime" when reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2":
                    // A nil TerminationTime is skipped, leaving the DateTime at whatever it held,
                    // which is default(DateTime) on a new object.
                    if (reader.IsNil())
                    {
                        reader.Skip();
                    }
                    else
                    {
                        terminationTimeField = reader.ToDateTime(reader.ReadElementText());
                    }
                    return true;
                case "CurrentTime" when reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2":
                    currentTimeField = reader.ToDateTime(reader.ReadElementText());
                    // Setting the flag here lets a response that was read be written back with the
                    // same CurrentTime.
                    currentTimeFieldSpecified = true;
                    return true;
                default:
                    // Everything else, including same-named children in other namespaces, is kept
                    // as raw XML.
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
