/*
 * Carries the single recording token of a recording-service delete call to and from XML, with an
 * empty response type. Writing and reading are hand-coded overrides of XmlContract, and each
 * element is matched by local name and then by the recording wsdl namespace.
 */
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Recording
{
    #region DeleteRecording: requests & responses

    [XmlRootAttribute("DeleteRecording", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class DeleteRecordingRequest : XmlContract
    {
        private String recordingTokenField;

        [XmlElementAttribute(Order = 0)]
        public String RecordingToken
        {
            get { return this.recordingTokenField; }
            set { this.recordingTokenField = value; }
        }

        /// <summary>
        /// Leaves the token null until it is set through the property or filled by ReadXmlElement.
        /// </summary>
        public DeleteRecordingRequest() { }

        public DeleteRecordingRequest(String recordingToken)
        {
            this.recordingTokenField = recordingToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "RecordingToken", this.recordingTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecordingToken":
                    // A RecordingToken from any other namespace breaks out of the case and ends in
                    // false, so it is not taken as the token.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.recordingTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }

    /// <summary>
    /// Has no fields or overrides, so its XML handling is whatever XmlContract provides.
    /// </summary>
    [XmlRootAttribute("DeleteRecordingResponse", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class DeleteRecordingResponse : XmlContract
    {
    }
    #endregion
}
