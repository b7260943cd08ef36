/*
 * Carries the job token of a request for a recording job's state, written as one JobToken element
 * and read back only from the recording wsdl namespace.
 */
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Recording
{
    #region GetRecordingJobState: requests & responses

    [XmlRootAttribute("GetRecordingJobState", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class GetRecordingJobStateRequest : XmlContract
    {
        private String jobTokenField;

        [XmlElementAttribute(Order = 0)]
        public String JobToken
        {
            get { return this.jobTokenField; }
            set { this.jobTokenField = value; }
        }

        /// <summary>
        /// Leaves JobToken null until it is assigned.
        /// </summary>
        public GetRecordingJobStateRequest() { }

        public GetRecordingJobStateRequest(String jobToken)
        {
            this.jobTokenField = jobToken;
        }

        /// <summary>
        /// Writes the token as the only child element.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "JobToken", this.jobTokenField);
        }

        /// <summary>
        /// Only JobToken in the recording wsdl namespace is taken; every other child returns false,
        /// so this request stores nothing else.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "JobToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.jobTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }
    #endregion
}
