/*
 * Request body for SetEnabledTLSVersions, holding a list of version strings. All entries are
 * joined into the text of one Versions element on write and split back into an array on read,
 * rather than using one element per entry.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetEnabledTLSVersions", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetEnabledTLSVersionsRequest : XmlContract
    {

        private string[] versionsField;

        [XmlElement(Order=0)]
        public string[] Versions
        {
            get
            {
                return this.versionsField;
            }
            set
            {
                this.versionsField = value;
            }
        }

        public SetEnabledTLSVersionsRequest()
        {
        }

        public SetEnabledTLSVersionsRequest(string[] versions)
        {
            this.versionsField = versions;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Versions", writer.JoinList(versionsField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Versions" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // Each matching Versions element replaces the whole array instead of adding to it,
                // so a second such element discards the first.
                versionsField = reader.SplitList(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }
}
