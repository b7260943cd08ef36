/*
 * Builds the DeleteRecordingJob message body, which holds one job token written and read as a text
 * element in the recording wsdl namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording
{
    [XmlRoot("DeleteRecordingJob", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class DeleteRecordingJobRequest : XmlContract
    {
        private string jobTokenField;

        public DeleteRecordingJobRequest()
        {
        }
        public DeleteRecordingJobRequest(string jobToken)
        {
            this.jobTokenField = jobToken;
        }
        [XmlElement(Order=0)]
        public string JobToken
        {
            get
            {
                return this.jobTokenField;
            }
            set
            {
                this.jobTokenField = value;
            }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "JobToken", this.jobTokenField);
        }
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Name and namespace must both match, or the method returns false and the token stays
            // as it was.
            if (reader.LocalName == "JobToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
            {
                this.jobTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
