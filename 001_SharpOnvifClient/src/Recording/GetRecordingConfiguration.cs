/*
 * Fetches the configuration of one recording: the request sends its token, and the response
 * returns a single RecordingConfiguration object. Each class writes exactly one element in the
 * recording wsdl namespace. Each reads that element back only when local name and namespace both
 * match, and returns false otherwise.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Recording
{
    #region GetRecordingConfiguration: requests & responses

    [XmlRootAttribute("GetRecordingConfiguration", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class GetRecordingConfigurationRequest : XmlContract
    {
        private String recordingTokenField;

        [XmlElementAttribute(Order = 0)]
        public String RecordingToken
        {
            get { return this.recordingTokenField; }
            set { this.recordingTokenField = value; }
        }

        public GetRecordingConfigurationRequest() { }

        public GetRecordingConfigurationRequest(String recordingToken)
        {
            this.recordingTokenField = recordingToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "RecordingToken", this.recordingTokenField);
        }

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
            }
            // Any other element, or a RecordingToken in another namespace, returns false and is
            // not kept.
            return false;
        }
    }

    [XmlRootAttribute("GetRecordingConfigurationResponse", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class GetRecordingConfigurationResponse : XmlContract
    {
        /// <summary>
        /// Stays null when the response has no matching child.
        /// </summary>
        private RecordingConfiguration recordingConfigurationField;

        [XmlElementAttribute(Order = 0)]
        public RecordingConfiguration RecordingConfiguration
        {
            get { return this.recordingConfigurationField; }
            set { this.recordingConfigurationField = value; }
        }

        public GetRecordingConfigurationResponse() { }

        public GetRecordingConfigurationResponse(RecordingConfiguration recordingConfiguration)
        {
            this.recordingConfigurationField = recordingConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name is in the recording wsdl namespace, while its type name and
            // namespace come from the shared schema, which is why WriteElement gets both pairs.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "RecordingConfiguration", this.recordingConfigurationField, "http://www.onvif.org/ver10/schema", "RecordingConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecordingConfiguration":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        // ReadElementObject gets a factory for a new RecordingConfiguration, and
                        // its result replaces the field, so a second RecordingConfiguration
                        // element overwrites the first.
                        this.recordingConfigurationField = reader.ReadElementObject(() => new RecordingConfiguration());
                        return true;
                    }
                    break;
            }
            // Unlike the export responses, there is no Any array here, so unmatched children are
            // reported with false and not stored.
            return false;
        }
    }
    #endregion
}
