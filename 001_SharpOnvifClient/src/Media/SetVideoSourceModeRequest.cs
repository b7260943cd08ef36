/*
 * Carries two string tokens, a video source token and a mode token, as the SetVideoSourceMode
 * body. Both are written as plain text elements in that order, matching their Order values. They
 * are read back by local name and media namespace, and any other element is rejected with false.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;

    /// <summary>
    /// Defines the method to set the video source mode (ONVIF Media Service API).
    /// </summary>
    [XmlRoot("SetVideoSourceMode", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetVideoSourceModeRequest : XmlContract
    {
        private string videoSourceTokenField;
        /// <summary>
        /// Independent of videoSourceTokenField; neither field is checked against the other on
        /// write or on read.
        /// </summary>
        private string videoSourceModeTokenField;

        [XmlElement(Order=0)]
        public string VideoSourceToken
        {
            get
            {
                return this.videoSourceTokenField;
            }
            set
            {
                this.videoSourceTokenField = value;
            }
        }

        [XmlElement(Order=1)]
        public string VideoSourceModeToken
        {
            get
            {
                return this.videoSourceModeTokenField;
            }
            set
            {
                this.videoSourceModeTokenField = value;
            }
        }

        public SetVideoSourceModeRequest()
        {
        }

        public SetVideoSourceModeRequest(string videoSourceToken, string videoSourceModeToken)
        {
            this.videoSourceTokenField = videoSourceToken;
            this.videoSourceModeTokenField = videoSourceModeToken;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // VideoSourceToken is written before VideoSourceModeToken; swapping these calls would
            // make the output no longer match the sequence declared by the Order attributes.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "VideoSourceToken", this.videoSourceTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "VideoSourceModeToken", this.videoSourceModeTokenField);
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // An element counts only when both its local name and its namespace match. For
            // instance, a VideoSourceModeToken in another namespace breaks out of the switch and
            // returns false, leaving the field unchanged.
            switch (reader.LocalName)
            {
            case "VideoSourceToken":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                {
                    this.videoSourceTokenField = reader.ReadElementText();
                    return true;
                }
                break;
            case "VideoSourceModeToken":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                {
                    this.videoSourceModeTokenField = reader.ReadElementText();
                    return true;
                }
                break;
            }
            return false;
        }
    }
}
