/*
 * Wraps one RecordingConfiguration as the body of a CreateRecording message, written and read as a
 * RecordingConfiguration child element in the recording wsdl namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording
{
    [XmlRoot("CreateRecording", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class CreateRecordingRequest : XmlContract
    {
        private RecordingConfiguration recordingConfigurationField;

        public CreateRecordingRequest()
        {
        }
        public CreateRecordingRequest(RecordingConfiguration recordingConfiguration)
        {
            this.recordingConfigurationField = recordingConfiguration;
        }
        [XmlElement(Order=0)]
        public RecordingConfiguration RecordingConfiguration
        {
            get
            {
                return this.recordingConfigurationField;
            }
            set
            {
                this.recordingConfigurationField = value;
            }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element sits in the wsdl namespace, while its type name, also
            // RecordingConfiguration, is given in the ver10/schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "RecordingConfiguration", this.recordingConfigurationField, "http://www.onvif.org/ver10/schema", "RecordingConfiguration");
        }
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a RecordingConfiguration element in the wsdl namespace is taken. Any other
            // element returns false, and a repeat replaces the stored configuration.
            if (reader.LocalName == "RecordingConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
            {
                this.recordingConfigurationField = reader.ReadElementObject(() => new RecordingConfiguration());
                return true;
            }

            return false;
        }
    }
}
