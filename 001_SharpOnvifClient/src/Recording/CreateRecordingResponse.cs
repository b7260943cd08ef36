/*
 * Carries the reply to CreateRecording, a single recording token written and read as text in the
 * recording wsdl namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording
{
    [XmlRoot("CreateRecordingResponse", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class CreateRecordingResponse : XmlContract
    {
        private string recordingTokenField;

        public CreateRecordingResponse()
        {
        }
        public CreateRecordingResponse(string recordingToken)
        {
            this.recordingTokenField = recordingToken;
        }
        [XmlElement(Order = 0)]
        public string RecordingToken
        {
            get
            {
                return this.recordingTokenField;
            }
            set
            {
                this.recordingTokenField = value;
            }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The token is written as a simple text element.
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "RecordingToken", this.recordingTokenField);
        }
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Name and namespace must both match. Otherwise the method returns false and the token
            // is left unchanged.
            if (reader.LocalName == "RecordingToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
            {
                this.recordingTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
