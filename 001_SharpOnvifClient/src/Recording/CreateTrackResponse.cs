/*
 * Carries the reply to CreateTrack, a single track token held as a text element in the recording
 * wsdl namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording
{
    [XmlRoot("CreateTrackResponse", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class CreateTrackResponse : XmlContract
    {
        private string trackTokenField;

        public CreateTrackResponse()
        {
        }
        public CreateTrackResponse(string trackToken)
        {
            this.trackTokenField = trackToken;
        }
        [XmlElement(Order = 0)]
        public string TrackToken
        {
            get
            {
                return this.trackTokenField;
            }
            set
            {
                this.trackTokenField = value;
            }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "TrackToken", this.trackTokenField);
        }
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a TrackToken in the wsdl namespace is read. Anything else returns false, and a
            // repeated element overwrites the earlier token.
            if (reader.LocalName == "TrackToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
            {
                this.trackTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
