/*
 * Describes a segment export request and a response that holds only an operation token. The
 * request carries a time range, recording, alias, storage and track, followed by open wildcard
 * content. It writes its named elements in declared order and then any extra XmlElement nodes
 * last. On read, each named child is taken when its namespace is the recording wsdl one. Every
 * other child, including a known name in a foreign namespace, is collected into Any, which
 * EndXmlRead then passes to Trim. The response, by contrast, rejects anything but its token.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Recording
{
    #region ExportRecordedSegments: requests & responses

    [XmlRootAttribute("ExportRecordedSegments", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class ExportRecordedSegmentsRequest : XmlContract
    {
        private DateTimeRange timeField;
        private String recordingTokenField;
        private String aliasField;
        private String storageTokenField;
        private String trackField;
        /// <summary>
        /// Gathers every child that no named case claims; it is filled through Append, not by
        /// assignment.
        /// </summary>
        private XmlElement[] anyField;

        [XmlElementAttribute(Order = 0)]
        public DateTimeRange Time
        {
            get { return this.timeField; }
            set { this.timeField = value; }
        }

        [XmlElementAttribute(Order = 1)]
        public String RecordingToken
        {
            get { return this.recordingTokenField; }
            set { this.recordingTokenField = value; }
        }

        [XmlElementAttribute(Order = 2)]
        public String Alias
        {
            get { return this.aliasField; }
            set { this.aliasField = value; }
        }

        [XmlElementAttribute(Order = 3)]
        public String StorageToken
        {
            get { return this.storageTokenField; }
            set { this.storageTokenField = value; }
        }

        [XmlElementAttribute(Order = 4)]
        public String Track
        {
            get { return this.trackField; }
            set { this.trackField = value; }
        }

        [XmlAnyElementAttribute(Order = 5)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        public ExportRecordedSegmentsRequest() { }

        /// <summary>
        /// Stores the array reference given for any, so later changes to that array show up in what
        /// is written.
        /// </summary>
        public ExportRecordedSegmentsRequest(DateTimeRange time, String recordingToken, String alias, String storageToken, String track, XmlElement[] any)
        {
            this.timeField = time;
            this.recordingTokenField = recordingToken;
            this.aliasField = alias;
            this.storageTokenField = storageToken;
            this.trackField = track;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Time goes out through WriteElement with the schema DateTimeRange type, while the
            // four tokens are plain strings.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "Time", this.timeField, "http://www.onvif.org/ver10/schema", "DateTimeRange");
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "RecordingToken", this.recordingTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "Alias", this.aliasField);
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "StorageToken", this.storageTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "Track", this.trackField);
            // Wildcard content is written after Track, matching Order 5, so extra elements always
            // trail the named ones on write.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Time":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        // A new DateTimeRange is built through the factory given to
                        // ReadElementObject and replaces any earlier Time.
                        this.timeField = reader.ReadElementObject(() => new DateTimeRange());
                        return true;
                    }
                    break;
                case "RecordingToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.recordingTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Alias":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.aliasField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "StorageToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.storageTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Track":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.trackField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            // Reached by any name not in the switch, and by a named case whose namespace differs.
            // For example, a Track in a foreign namespace is appended to Any, and the Track field
            // stays unchanged.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            // Returning true on every path means this request never reports a child as unconsumed.
            return true;
        }

        /// <summary>
        /// Calls Trim on Any after the children are read, the counterpart of the Append calls
        /// above.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }

    [XmlRootAttribute("ExportRecordedSegmentsResponse", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class ExportRecordedSegmentsResponse : XmlContract
    {
        private String operationTokenField;

        [XmlElementAttribute(Order = 0)]
        public String OperationToken
        {
            get { return this.operationTokenField; }
            set { this.operationTokenField = value; }
        }

        public ExportRecordedSegmentsResponse() { }

        public ExportRecordedSegmentsResponse(String operationToken)
        {
            this.operationTokenField = operationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "OperationToken", this.operationTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "OperationToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.operationTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            // Unlike the request, this response does not collect unknown children; anything but
            // OperationToken in the recording namespace returns false.
            return false;
        }
    }
    #endregion
}
