/*
 * Forms the request body for GetMoveOptions, whose only content is the video source token. It is
 * written and read as one VideoSourceToken element in the imaging namespace.
 */
namespace SharpOnvifClient.Imaging
{
    [global::System.Xml.Serialization.XmlRootAttribute("GetMoveOptions", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetMoveOptionsRequest : global::SharpOnvifCommon.Xml.XmlContract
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

        public GetMoveOptionsRequest()
        {
        }

        /// <summary>
        /// Sets the token at construction, which equals creating the object empty and assigning
        /// VideoSourceToken afterwards.
        /// </summary>
        public GetMoveOptionsRequest(string videoSourceToken)
        {
            this.videoSourceTokenField = videoSourceToken;
        }

        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "VideoSourceToken", this.VideoSourceToken);
        }

        /// <summary>
        /// Returns false for every other element, including VideoSourceToken in a namespace other
        /// than the imaging one.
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
