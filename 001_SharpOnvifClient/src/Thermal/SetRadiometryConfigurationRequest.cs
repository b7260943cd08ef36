/*
 * Holds the request body for the thermal service's SetRadiometryConfiguration operation, which
 * pairs a video source token with a RadiometryConfiguration. Values come in through the properties
 * or the constructor. WriteXmlContent writes them, token first, as elements in the thermal WSDL
 * namespace. ReadXmlElement reads them back one matching child element per call and leaves
 * anything else alone.
 */
using System.Xml.Serialization;

namespace SharpOnvifClient.Thermal
{
    [XmlRoot("SetRadiometryConfiguration", Namespace = "http://www.onvif.org/ver10/thermal/wsdl")]
    public class SetRadiometryConfigurationRequest : SharpOnvifCommon.Xml.XmlContract
    {
        private string videoSourceTokenField;
        private RadiometryConfiguration configurationField;

        [XmlElement(Order = 0)]
        public string VideoSourceToken
        {
            get => videoSourceTokenField;
            set => videoSourceTokenField = value;
        }

        [XmlElement(Order = 1)]
        public RadiometryConfiguration Configuration
        {
            get => configurationField;
            set => configurationField = value;
        }

        public SetRadiometryConfigurationRequest() { }

        public SetRadiometryConfigurationRequest(string videoSourceToken, RadiometryConfiguration configuration)
        {
            videoSourceTokenField = videoSourceToken;
            configurationField = configuration;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "VideoSourceToken", videoSourceTokenField);
            // The child element keeps the name Configuration, while the last argument gives
            // RadiometryConfiguration as its type name, where the plain SetConfiguration request
            // passes Configuration.
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/thermal/wsdl", "RadiometryConfiguration");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "VideoSourceToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl":
                    videoSourceTokenField = reader.ReadElementText();
                    return true;
                case "Configuration" when reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl":
                    // The child element is named Configuration but is built as a
                    // RadiometryConfiguration, so the element name alone does not tell this
                    // request apart from SetConfiguration.
                    configurationField = reader.ReadElementObject(() => new RadiometryConfiguration());
                    return true;
                default:
                    // Any unrecognised element, or a known name in another namespace, returns
                    // false and leaves both fields as they were.
                    return false;
            }
        }
    }

}
