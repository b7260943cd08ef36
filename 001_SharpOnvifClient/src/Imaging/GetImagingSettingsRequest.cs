/*
 * Holds only the video source token as the request body for GetImagingSettings. WriteXmlContent
 * emits it as a VideoSourceToken element in the imaging namespace, and ReadXmlElement reads it
 * back from the same name.
 */
namespace SharpOnvifClient.Imaging
{
    [global::System.Xml.Serialization.XmlRootAttribute("GetImagingSettings", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetImagingSettingsRequest : global::SharpOnvifCommon.Xml.XmlContract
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

        public GetImagingSettingsRequest()
        {
        }

        /// <summary>
        /// Sets the field directly, with the same result as the parameterless constructor followed
        /// by assigning VideoSourceToken.
        /// </summary>
        public GetImagingSettingsRequest(string videoSourceToken)
        {
            this.videoSourceTokenField = videoSourceToken;
        }

        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "VideoSourceToken", this.VideoSourceToken);
        }

        /// <summary>
        /// A match needs both the local name and the imaging namespace; a mismatch on either
        /// returns false and leaves the token unchanged.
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
