/*
 * Builds the CreateTrack message body from a recording token and a track configuration, written in
 * that order as child elements in the recording wsdl namespace. Reading accepts either element in
 * any order by name and namespace, and rejects everything else.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording
{
    [XmlRoot("CreateTrack", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class CreateTrackRequest : XmlContract
    {
        private string recordingTokenField;

        private TrackConfiguration trackConfigurationField;

        public CreateTrackRequest()
        {
        }
        public CreateTrackRequest(string recordingToken, TrackConfiguration trackConfiguration)
        {
            this.recordingTokenField = recordingToken;
            this.trackConfigurationField = trackConfiguration;
        }
        [XmlElement(Order=0)]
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
        [XmlElement(Order=1)]
        public TrackConfiguration TrackConfiguration
        {
            get
            {
                return this.trackConfigurationField;
            }
            set
            {
                this.trackConfigurationField = value;
            }
        }

        /// <summary>
        /// RecordingToken goes before TrackConfiguration, matching the properties' Order values;
        /// the configuration's type name is given in the ver10/schema namespace.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "RecordingToken", this.recordingTokenField);
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "TrackConfiguration", this.trackConfigurationField, "http://www.onvif.org/ver10/schema", "TrackConfiguration");
        }
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Switching on the local name first and then checking the namespace means a matching
            // name in another namespace breaks out and returns false, just like an unknown name.
            switch (reader.LocalName)
            {
            case "RecordingToken":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/recording/wsdl")
                    break;

                this.recordingTokenField = reader.ReadElementText();
                return true;
            case "TrackConfiguration":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/recording/wsdl")
                    break;

                // The factory supplies the empty TrackConfiguration that ReadElementObject fills.
                this.trackConfigurationField = reader.ReadElementObject(() => new TrackConfiguration());
                return true;
            }
            return false;
        }
    }
}
