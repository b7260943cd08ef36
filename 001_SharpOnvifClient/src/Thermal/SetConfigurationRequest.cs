/*
 * Holds the request body for the thermal service's SetConfiguration operation, which pairs a video
 * source token with a Configuration object. Values come in through the property setters or the
 * two-argument constructor. WriteXmlContent writes both values as child elements in the thermal
 * WSDL namespace. ReadXmlElement fills the same two fields back from a reader, one child element
 * per call, so a round trip touches only these two fields.
 */
using System.Xml.Serialization;

namespace SharpOnvifClient.Thermal
{
    [XmlRoot("SetConfiguration", Namespace = "http://www.onvif.org/ver10/thermal/wsdl")]
    public class SetConfigurationRequest : SharpOnvifCommon.Xml.XmlContract
    {
        private string videoSourceTokenField;
        private Configuration configurationField;

        [XmlElement(Order = 0)]
        public string VideoSourceToken
        {
            get => videoSourceTokenField;
            set => videoSourceTokenField = value;
        }

        [XmlElement(Order = 1)]
        public Configuration Configuration
        {
            get => configurationField;
            set => configurationField = value;
        }

        public SetConfigurationRequest() { }

        public SetConfigurationRequest(string videoSourceToken, Configuration configuration)
        {
            videoSourceTokenField = videoSourceToken;
            configurationField = configuration;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The token is written before the configuration, matching Order = 0 and Order = 1 on
            // the properties.
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "VideoSourceToken", videoSourceTokenField);
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/thermal/wsdl", "Configuration");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // The guard checks the namespace as well as the local name, so a VideoSourceToken
                // element from another namespace falls through to the default branch.
                case "VideoSourceToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl":
                    videoSourceTokenField = reader.ReadElementText();
                    return true;
                case "Configuration" when reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl":
                    // The lambda supplies a new Configuration for the reader to fill, and the
                    // result replaces whatever object the field held before.
                    configurationField = reader.ReadElementObject(() => new Configuration());
                    return true;
                // Returning false reports that this element was not consumed here, and no field
                // changes.
                default:
                    return false;
            }
        }
    }

}
