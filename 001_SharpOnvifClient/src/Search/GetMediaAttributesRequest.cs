/*
 * Requests media attributes for a set of recordings at one point in time. Each entry in
 * RecordingTokens is written as its own RecordingTokens element, followed by a single Time
 * element. On reading, each RecordingTokens element's text is passed to reader.Append on the
 * array. EndXmlRead then calls reader.Trim on that same array.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetMediaAttributes", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetMediaAttributesRequest : XmlContract
    {
        private string[] recordingTokensField;
        private DateTime timeField;

        [XmlElement("RecordingTokens", Order = 0)]
        public string[] RecordingTokens
        {
            get { return recordingTokensField; }
            set { recordingTokensField = value; }
        }

        [XmlElement(Order = 1)]
        public DateTime Time
        {
            get { return timeField; }
            set { timeField = value; }
        }

        public GetMediaAttributesRequest()
        {
        }

        public GetMediaAttributesRequest(string[] recordingTokens, DateTime time)
        {
            recordingTokensField = recordingTokens;
            timeField = time;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no token elements, and an array of three tokens writes three
            // sibling RecordingTokens elements.
            if (recordingTokensField != null)
                for (int i = 0; i < recordingTokensField.Length; i++)
                    writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "RecordingTokens", recordingTokensField[i]);
            // Time is always written, so a request built with the parameterless constructor sends
            // DateTime's default value.
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "Time", writer.ToXml(timeField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecordingTokens":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        // Repeated elements build up the array one token per element instead of
                        // replacing it.
                        reader.Append(ref recordingTokensField, reader.ReadElementText());
                        return true;
                    }
                    return false;

                case "Time":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        timeField = reader.ToDateTime(reader.ReadElementText());
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Trim is called here and not inside ReadXmlElement, so it acts on the array as a whole
        /// rather than once for each appended token.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref recordingTokensField);
        }
    }
}
