/*
 * Serializes the recording and track tokens that name one track to delete, plus an empty response.
 * WriteXmlContent emits the two tokens in the order their Order attributes declare. ReadXmlElement
 * takes each token back only when both its local name and the recording wsdl namespace match.
 */
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Recording
{
    #region DeleteTrack: requests & responses

    [XmlRootAttribute("DeleteTrack", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class DeleteTrackRequest : XmlContract
    {
        private String recordingTokenField;
        private String trackTokenField;

        [XmlElementAttribute(Order = 0)]
        public String RecordingToken
        {
            get { return recordingTokenField; }
            set { recordingTokenField = value; }
        }

        [XmlElementAttribute(Order = 1)]
        public String TrackToken
        {
            get { return trackTokenField; }
            set { trackTokenField = value; }
        }

        public DeleteTrackRequest() { }

        public DeleteTrackRequest(String recordingToken, String trackToken)
        {
            this.recordingTokenField = recordingToken;
            this.trackTokenField = trackToken;
        }

        /// <summary>
        /// Writes RecordingToken before TrackToken, keeping the sequence that Order 0 and 1
        /// declare; changing one without the other lets the attribute order and the hand-written
        /// order disagree.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "RecordingToken", this.recordingTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "TrackToken", this.trackTokenField);
        }

        /// <summary>
        /// Each case accepts its element regardless of sibling order, so a TrackToken arriving
        /// first is still read, and a repeated element overwrites the earlier value.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecordingToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.recordingTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "TrackToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.trackTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            // Unmatched names, and matched names in another namespace, return false and are not
            // consumed by this class.
            return false;
        }
    }

    [XmlRootAttribute("DeleteTrackResponse", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class DeleteTrackResponse : XmlContract
    {
    }
    #endregion
}
