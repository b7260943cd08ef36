/*
 * Asks for information on one recording and carries its token as a single RecordingToken element
 * in the search namespace. Writing always emits that element. Reading fills the token only from a
 * RecordingToken element in that namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetRecordingInformation", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetRecordingInformationRequest : XmlContract
    {
        private string recordingTokenField;

        [XmlElement(Order = 0)]
        public string RecordingToken
        {
            get { return recordingTokenField; }
            set { recordingTokenField = value; }
        }

        public GetRecordingInformationRequest()
        {
        }

        public GetRecordingInformationRequest(string recordingToken)
        {
            recordingTokenField = recordingToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is written even when the token is null, and the writer decides how the
            // null value appears.
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "RecordingToken", recordingTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecordingToken":
                    // Any other namespace returns false and leaves the token unchanged.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        recordingTokenField = reader.ReadElementText();
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }
    }
}
