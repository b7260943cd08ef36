/*
 * Asks for the progress of an export identified by an operation token, and reads back a progress
 * number, per-file progress and extra wildcard content. The request holds only the token and
 * rejects any other child. The response routes unmatched children into Any and passes that array
 * to Trim in EndXmlRead.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Recording
{
    #region GetExportRecordedDataState: requests & responses

    [XmlRootAttribute("GetExportRecordedDataState", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class GetExportRecordedDataStateRequest : XmlContract
    {
        private String operationTokenField;

        [XmlElementAttribute(Order = 0)]
        public String OperationToken
        {
            get { return this.operationTokenField; }
            set { this.operationTokenField = value; }
        }

        /// <summary>
        /// With this constructor the token stays null until assigned.
        /// </summary>
        public GetExportRecordedDataStateRequest() { }

        public GetExportRecordedDataStateRequest(String operationToken)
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
            // Returns false for anything other than OperationToken in the recording wsdl
            // namespace.
            return false;
        }
    }

    [XmlRootAttribute("GetExportRecordedDataStateResponse", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class GetExportRecordedDataStateResponse : XmlContract
    {
        /// <summary>
        /// Progress has no Specified flag, so it is written even when never assigned, with the
        /// Single default of zero as its value.
        /// </summary>
        private Single progressField;
        private ArrayOfFileProgress fileProgressStatusField;
        private XmlElement[] anyField;

        [XmlElementAttribute(Order = 0)]
        public Single Progress
        {
            get { return this.progressField; }
            set { this.progressField = value; }
        }

        [XmlElementAttribute(Order = 1)]
        public ArrayOfFileProgress FileProgressStatus
        {
            get { return this.fileProgressStatusField; }
            set { this.fileProgressStatusField = value; }
        }

        [XmlAnyElementAttribute(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        public GetExportRecordedDataStateResponse() { }

        public GetExportRecordedDataStateResponse(Single progress, ArrayOfFileProgress fileProgressStatus, XmlElement[] any)
        {
            this.progressField = progress;
            this.fileProgressStatusField = fileProgressStatus;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The float is turned into text by writer.ToXml and read back by reader.ToSingle, so
            // both directions share the formatting those helpers use.
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "Progress", writer.ToXml(this.progressField));
            // FileProgressStatus goes through WriteElement with the schema ArrayOfFileProgress
            // type, and it is read as one nested object, not as repeated siblings.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "FileProgressStatus", this.fileProgressStatusField, "http://www.onvif.org/ver10/schema", "ArrayOfFileProgress");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Progress":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.progressField = reader.ToSingle(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "FileProgressStatus":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.fileProgressStatusField = reader.ReadElementObject(() => new ArrayOfFileProgress());
                        return true;
                    }
                    break;
            }
            // Any child not matched above, including Progress or FileProgressStatus in another
            // namespace, is appended to Any, and true is returned for all of them.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Trim runs on Any here, after the Append calls in ReadXmlElement.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
    #endregion
}
