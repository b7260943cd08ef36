/*
 * Wraps one RecordingJobConfiguration as the body of a CreateRecordingJob message, written and
 * read as a single JobConfiguration child element in the recording wsdl namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording
{
    [XmlRoot("CreateRecordingJob", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class CreateRecordingJobRequest : XmlContract
    {
        private RecordingJobConfiguration jobConfigurationField;

        public CreateRecordingJobRequest()
        {
        }
        public CreateRecordingJobRequest(RecordingJobConfiguration jobConfiguration)
        {
            this.jobConfigurationField = jobConfiguration;
        }
        [XmlElement(Order=0)]
        public RecordingJobConfiguration JobConfiguration
        {
            get
            {
                return this.jobConfigurationField;
            }
            set
            {
                this.jobConfigurationField = value;
            }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The first two arguments name the element in the wsdl namespace, and the last two
            // name its schema type in the ver10/schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "JobConfiguration", this.jobConfigurationField, "http://www.onvif.org/ver10/schema", "RecordingJobConfiguration");
        }
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match. Anything else returns false and is
            // not stored, and a second JobConfiguration replaces the first.
            if (reader.LocalName == "JobConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
            {
                this.jobConfigurationField = reader.ReadElementObject(() => new RecordingJobConfiguration());
                return true;
            }

            return false;
        }
    }
}
