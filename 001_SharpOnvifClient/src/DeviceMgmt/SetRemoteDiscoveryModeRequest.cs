/*
 * Carries the SetRemoteDiscoveryMode request: one DiscoveryMode value, written and read as text
 * through EnumXml in the device namespace.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetRemoteDiscoveryMode", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetRemoteDiscoveryModeRequest : XmlContract
    {
        private DiscoveryMode remoteDiscoveryModeField;

        [XmlElement(Order = 0)]
        public DiscoveryMode RemoteDiscoveryMode
        {
            get { return this.remoteDiscoveryModeField; }
            set { this.remoteDiscoveryModeField = value; }
        }

        public SetRemoteDiscoveryModeRequest()
        {
        }

        public SetRemoteDiscoveryModeRequest(DiscoveryMode remoteDiscoveryMode)
        {
            this.remoteDiscoveryModeField = remoteDiscoveryMode;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Always written, since an enum has no null, so a new instance sends the enum's
            // default value.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "RemoteDiscoveryMode",
                EnumXml.ToXml(this.remoteDiscoveryModeField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Requires both the RemoteDiscoveryMode local name and the device namespace. Anything
            // else returns false and leaves the field unchanged.
            if (reader.LocalName == "RemoteDiscoveryMode" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
            {
                // ParseDiscoveryMode is the reading counterpart of the EnumXml.ToXml call used
                // when writing.
                this.remoteDiscoveryModeField = EnumXml.ParseDiscoveryMode(reader.ReadElementText());
                return true;
            }

            return false;
        }
    }
}
