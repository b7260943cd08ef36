/*
 * Reports an access decision made outside the device for one access point and credential, with a
 * free-text reason, as the ExternalAuthorization body. Three fields travel as plain strings, while
 * Decision goes through EnumXml in both directions: ToXml on write and ParseDecision on read.
 * WriteXmlContent emits the four elements in the order given by the Order attributes 0 to 3.
 * ReadXmlElement dispatches on the local name, so it accepts the elements in any order.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("ExternalAuthorization", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class ExternalAuthorizationRequest : XmlContract
    {
        private string accessPointTokenField;
        private string credentialTokenField;
        private string reasonField;
        private Decision decisionField;
        [XmlElement(Order = 0)]
        public string AccessPointToken { get => accessPointTokenField; set => accessPointTokenField = value; }
        [XmlElement(Order = 1)]
        public string CredentialToken { get => credentialTokenField; set => credentialTokenField = value; }
        [XmlElement(Order = 2)]
        public string Reason { get => reasonField; set => reasonField = value; }
        [XmlElement(Order = 3)]
        public Decision Decision { get => decisionField; set => decisionField = value; }
        public ExternalAuthorizationRequest() { }
        /// <summary>
        /// Sets all four fields at once. The parameterless constructor leaves the three strings
        /// null.
        /// </summary>
        public ExternalAuthorizationRequest(string accessPointToken, string credentialToken, string reason, Decision decision)
        {
            accessPointTokenField = accessPointToken;
            credentialTokenField = credentialToken;
            reasonField = reason;
            decisionField = decision;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPointToken", accessPointTokenField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "CredentialToken", credentialTokenField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "Reason", reasonField);
            // The enum is turned into element text by EnumXml.ToXml rather than written directly,
            // and ParseDecision reverses this when reading.
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "Decision", EnumXml.ToXml(decisionField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each case requires the access control namespace as well as the name. A repeated
            // element overwrites the earlier value, and anything unmatched returns false.
            switch (reader.LocalName)
            {
                case "AccessPointToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    accessPointTokenField = reader.ReadElementText();
                    return true;
                case "CredentialToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    credentialTokenField = reader.ReadElementText();
                    return true;
                case "Reason" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    reasonField = reader.ReadElementText();
                    return true;
                case "Decision" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    decisionField = EnumXml.ParseDecision(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
