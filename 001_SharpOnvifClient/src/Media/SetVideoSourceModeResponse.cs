/*
 * Holds the single Reboot flag of the SetVideoSourceModeResponse body, written and read as a
 * boolean text element in the media namespace.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetVideoSourceModeResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetVideoSourceModeResponse : XmlContract
    {
        /// <summary>
        /// False unless set through the constructor, the property or a read. It is written on every
        /// call, so false is sent as an explicit element.
        /// </summary>
        private bool rebootField;

        [XmlElement(Order=0)]
        public bool Reboot
        {
            get
            {
                return this.rebootField;
            }
            set
            {
                this.rebootField = value;
            }
        }

        public SetVideoSourceModeResponse()
        {
        }

        public SetVideoSourceModeResponse(bool reboot)
        {
            this.rebootField = reboot;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "Reboot", writer.ToXml(this.rebootField));
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Any element other than a media-namespace Reboot returns false and leaves the flag as
            // it was.
            if (reader.LocalName == "Reboot" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                this.rebootField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }
}
