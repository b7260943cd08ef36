/*
 * Carries the information returned for one recording as a single RecordingInformation element in
 * the search namespace. Writing adds the schema namespace and the type name RecordingInformation
 * to the value. Reading accepts the element only from the search namespace, and fills it through
 * ReadElementObject starting from a new RecordingInformation.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetRecordingInformationResponse", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetRecordingInformationResponse : XmlContract
    {
        private RecordingInformation recordingInformationField;

        [XmlElement(Order = 0)]
        public RecordingInformation RecordingInformation
        {
            get { return recordingInformationField; }
            set { recordingInformationField = value; }
        }

        public GetRecordingInformationResponse()
        {
        }

        public GetRecordingInformationResponse(RecordingInformation recordingInformation)
        {
            recordingInformationField = recordingInformation;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The field is written even when it is null, so the writer handles a response that has
            // no information.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "RecordingInformation", recordingInformationField, "http://www.onvif.org/ver10/schema", "RecordingInformation");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecordingInformation":
                    // A RecordingInformation element in another namespace is not consumed, and the
                    // method returns false.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        recordingInformationField = reader.ReadElementObject<RecordingInformation>(() => new RecordingInformation());
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }
    }
}
