/*
 * Holds the reply to CreateRecordingJob, a job token and a job configuration, each stored as a
 * child element in the recording wsdl namespace. Writing emits them in their Order sequence, and
 * reading accepts them by name and namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording
{
    [XmlRoot("CreateRecordingJobResponse", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class CreateRecordingJobResponse : XmlContract
    {
        private string jobTokenField;

        private RecordingJobConfiguration jobConfigurationField;

        public CreateRecordingJobResponse()
        {
        }
        public CreateRecordingJobResponse(string jobToken, RecordingJobConfiguration jobConfiguration)
        {
            this.jobTokenField = jobToken;
            this.jobConfigurationField = jobConfiguration;
        }
        [XmlElement(Order = 0)]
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
        [XmlElement(Order = 1)]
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
            // JobToken is written before JobConfiguration, matching the Order values on the two
            // properties.
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "JobToken", this.jobTokenField);
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "JobConfiguration", this.jobConfigurationField, "http://www.onvif.org/ver10/schema", "RecordingJobConfiguration");
        }
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Elements are matched first by name and then by namespace, in any order. A known name
            // in the wrong namespace breaks out to return false, as does any unknown element, and
            // a repeated element overwrites the earlier one.
            switch (reader.LocalName)
            {
            case "JobToken":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/recording/wsdl")
                    break;

                // ReadElementText takes the token as plain text.
                this.jobTokenField = reader.ReadElementText();
                return true;
            case "JobConfiguration":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/recording/wsdl")
                    break;

                // The factory supplies the empty instance that ReadElementObject fills from the
                // element.
                this.jobConfigurationField = reader.ReadElementObject(() => new RecordingJobConfiguration());
                return true;
            }
            return false;
        }
    }
}
