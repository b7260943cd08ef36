/*
 * Fetches the configuration of a recording job by its job token, mirroring the recording
 * configuration pair but typed as RecordingJobConfiguration. The request writes one JobToken
 * element and the response one JobConfiguration element. Each is read back only when the local
 * name and the recording wsdl namespace match.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Recording
{
    #region GetRecordingJobConfiguration: requests & responses

    [XmlRootAttribute("GetRecordingJobConfiguration", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class GetRecordingJobConfigurationRequest : XmlContract
    {
        private String jobTokenField;

        [XmlElementAttribute(Order = 0)]
        public String JobToken
        {
            get { return this.jobTokenField; }
            set { this.jobTokenField = value; }
        }

        public GetRecordingJobConfigurationRequest() { }

        public GetRecordingJobConfigurationRequest(String jobToken)
        {
            this.jobTokenField = jobToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "JobToken", this.jobTokenField);
        }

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
            // A JobToken from another namespace breaks out of its case and also ends here with
            // false.
            return false;
        }
    }

    [XmlRootAttribute("GetRecordingJobConfigurationResponse", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class GetRecordingJobConfigurationResponse : XmlContract
    {
        /// <summary>
        /// Null until a matching JobConfiguration child is read or a value is assigned.
        /// </summary>
        private RecordingJobConfiguration jobConfigurationField;

        [XmlElementAttribute(Order = 0)]
        public RecordingJobConfiguration JobConfiguration
        {
            get { return this.jobConfigurationField; }
            set { this.jobConfigurationField = value; }
        }

        public GetRecordingJobConfigurationResponse() { }

        public GetRecordingJobConfigurationResponse(RecordingJobConfiguration jobConfiguration)
        {
            this.jobConfigurationField = jobConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // JobConfiguration is the element name, while RecordingJobConfiguration in the schema
            // namespace is the type passed with it; the two names differ, so both are needed.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "JobConfiguration", this.jobConfigurationField, "http://www.onvif.org/ver10/schema", "RecordingJobConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "JobConfiguration":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        // A new RecordingJobConfiguration comes from the factory given to
                        // ReadElementObject, and the result replaces any earlier value.
                        this.jobConfigurationField = reader.ReadElementObject(() => new RecordingJobConfiguration());
                        return true;
                    }
                    break;
            }
            // This response has no wildcard collection, so an unrecognized child returns false and
            // is not stored by this class.
            return false;
        }
    }
    #endregion
}
