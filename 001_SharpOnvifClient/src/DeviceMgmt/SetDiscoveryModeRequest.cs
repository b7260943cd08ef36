/*
 * Carries the SetDiscoveryMode request: one DiscoveryMode enum value. EnumXml.ToXml turns it into
 * text when written, and EnumXml.ParseDiscoveryMode turns it back into the enum when read.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetDiscoveryMode", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetDiscoveryModeRequest : XmlContract
    {
        /// <summary>
        /// Holds the enum's zero value when the request is built with the parameterless
        /// constructor.
        /// </summary>
        private DiscoveryMode discoveryModeField;

        [XmlElement(Order = 0)]
        public DiscoveryMode DiscoveryMode
        {
            get { return discoveryModeField; }
            set { discoveryModeField = value; }
        }

        public SetDiscoveryModeRequest()
        {
        }

        public SetDiscoveryModeRequest(DiscoveryMode discoveryMode)
        {
            this.discoveryModeField = discoveryMode;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Enum values go through EnumXml rather than the writer's ToXml, which the bool and
            // int fields in these requests use.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "DiscoveryMode", EnumXml.ToXml(this.discoveryModeField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "DiscoveryMode" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                this.discoveryModeField = EnumXml.ParseDiscoveryMode(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }
}
