/*
 * Carries a single profile token as the SetSynchronizationPoint body, written as a ProfileToken
 * text element and read back from one.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetSynchronizationPoint", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetSynchronizationPointRequest : XmlContract
    {
        /// <summary>
        /// Stays null until it is set by the constructor, the property or a read.
        /// </summary>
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

        public SetSynchronizationPointRequest()
        {
        }

        public SetSynchronizationPointRequest(string profileToken)
        {
            this.profileTokenField = profileToken;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", this.profileTokenField);
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a ProfileToken element in the media namespace is read. Any other element,
            // including a ProfileToken from another namespace, makes the method return false. A
            // second matching element replaces the token read first.
            if (reader.LocalName == "ProfileToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                this.profileTokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
