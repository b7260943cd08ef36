/*
 * Forms the body of the GetCurrentPreset call: a single VideoSourceToken element in the imaging
 * namespace, written by WriteXmlContent and read back by ReadXmlElement. The parameterless
 * constructor leaves the token null, and the other constructor sets it directly.
 */
namespace SharpOnvifClient.Imaging
{
    [global::System.Xml.Serialization.XmlRootAttribute("GetCurrentPreset", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetCurrentPresetRequest : global::SharpOnvifCommon.Xml.XmlContract
    {
        private string videoSourceTokenField;

        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VideoSourceToken {
            get {
                return this.videoSourceTokenField;
            }
            set {
                this.videoSourceTokenField = value;
            }
        }

        public GetCurrentPresetRequest()
        {
        }

        public GetCurrentPresetRequest(string videoSourceToken)
        {
            this.videoSourceTokenField = videoSourceToken;
        }

        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "VideoSourceToken", this.VideoSourceToken);
        }

        /// <summary>
        /// Only VideoSourceToken in the imaging namespace is taken. Any other element returns false
        /// and is not stored, including the same local name in another namespace.
        /// </summary>
        protected override bool ReadXmlElement(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "VideoSourceToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl":
                    this.VideoSourceToken = reader.ReadElementText();
                    return true;
                default:
                    return false;
            }
        }
    }
}
