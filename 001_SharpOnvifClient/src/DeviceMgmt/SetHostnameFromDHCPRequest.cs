/*
 * Carries the SetHostnameFromDHCP request: a single FromDHCP flag. The writer's ToXml and the
 * reader's ToBoolean convert it to and from element text.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetHostnameFromDHCP", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetHostnameFromDHCPRequest : XmlContract
    {
        private bool fromDHCPField;

        [XmlElement(Order = 0)]
        public bool FromDHCP
        {
            get { return fromDHCPField; }
            set { fromDHCPField = value; }
        }

        public SetHostnameFromDHCPRequest()
        {
        }

        public SetHostnameFromDHCPRequest(bool fromDHCP)
        {
            this.fromDHCPField = fromDHCP;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written on every call, so an unset request sends the default false.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "FromDHCP", writer.ToXml(this.fromDHCPField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The match needs both the local name and the device namespace. A FromDHCP element in
            // any other namespace returns false unread.
            if (reader.LocalName == "FromDHCP" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                this.fromDHCPField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }
}
