/*
 * Carries one profile token as the StartMulticastStreaming body, written as a ProfileToken element
 * and read back from the same element in the media namespace.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    [XmlRoot("StartMulticastStreaming", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class StartMulticastStreamingRequest : XmlContract
    {
        private string profileTokenField;

        [XmlElement(Order=0)]
        public string ProfileToken
        {
            get
            {
                return this.profileTokenField;
            }
            set
            {
                this.profileTokenField = value;
            }
        }

        public StartMulticastStreamingRequest()
        {
        }

        public StartMulticastStreamingRequest(string profileToken)
        {
            this.profileTokenField = profileToken;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The token is written as text on every call; this type adds no check that it is
            // non-null or non-empty.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", this.profileTokenField);
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A ProfileToken outside the media namespace, or any other element, returns false. A
            // repeated match replaces the stored token.
            if (reader.LocalName == "ProfileToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                this.profileTokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
