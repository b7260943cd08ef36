/*
 * Carries the two string values of the advanced-security SetNetworkInterfaceDot1XConfiguration
 * call to and from XML. WriteXmlContent writes token and then Dot1XID as child elements in the
 * advancedsecurity namespace, in the order given by the Order values on the properties.
 * ReadXmlElement fills the same two fields back from matching children. The parameterless
 * constructor leaves both values null until they are set through the properties.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("SetNetworkInterfaceDot1XConfiguration", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class SetNetworkInterfaceDot1XConfigurationRequest : SharpOnvifCommon.Xml.XmlContract
    {

        private string tokenField;

        private string dot1XIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="NCName")]
        public string Dot1XID
        {
            get
            {
                return this.dot1XIDField;
            }
            set
            {
                this.dot1XIDField = value;
            }
        }

        public SetNetworkInterfaceDot1XConfigurationRequest()
        {
        }

        /// <summary>
        /// Stores both values as given; nothing here checks for null or for the NCName form that
        /// the Dot1XID property declares.
        /// </summary>
        public SetNetworkInterfaceDot1XConfigurationRequest(string token, string dot1XID)
        {
            this.tokenField = token;
            this.dot1XIDField = dot1XID;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"token", this.tokenField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"Dot1XID", this.dot1XIDField);
        }

        /// <summary>
        /// A child is matched by local name and namespace together. An element with a known name in
        /// another namespace, or with any other name, returns false and is not claimed here. If an
        /// element appears twice, the later value replaces the earlier one.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case @"token" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.tokenField = reader.ReadElementText();
                    return true;
                case @"Dot1XID" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.dot1XIDField = reader.ReadElementText();
                    return true;
                default:
                    return false;
            }
        }
    }
}
