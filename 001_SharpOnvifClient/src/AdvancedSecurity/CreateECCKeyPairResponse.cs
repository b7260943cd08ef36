/*
 * Carries a device's reply to an elliptic curve key pair request: the new key's identifier and an
 * estimate of how long creating it takes. Both values are kept as strings and moved to and from
 * XML as element text in the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("CreateECCKeyPairResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateECCKeyPairResponse : XmlContract
    {
        private string keyIDField;

        /// <summary>
        /// Held as text in xs:duration form, such as PT30S for thirty seconds; it is never parsed
        /// into a TimeSpan here.
        /// </summary>
        private string estimatedCreationTimeField;

        /// <remarks/>
        [XmlElement(Order = 0, DataType = "NCName")]
        public string KeyID
        {
            get => keyIDField;
            set => keyIDField = value;
        }

        /// <remarks/>
        [XmlElement(Order = 1, DataType = "duration")]
        public string EstimatedCreationTime
        {
            get => estimatedCreationTimeField;
            set => estimatedCreationTimeField = value;
        }

        /// <remarks/>
        public CreateECCKeyPairResponse()
        {
        }

        /// <remarks/>
        public CreateECCKeyPairResponse(string keyID, string estimatedCreationTime)
        {
            keyIDField = keyID;
            estimatedCreationTimeField = estimatedCreationTime;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // KeyID comes before EstimatedCreationTime, matching Order 0 and 1.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyID", keyIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "EstimatedCreationTime", estimatedCreationTimeField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each matched case reads the element's text and returns true; a known name in another
            // namespace breaks out and ends in return false.
            switch (reader.LocalName)
            {
                case "KeyID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    keyIDField = reader.ReadElementText();
                    return true;
                case "EstimatedCreationTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    estimatedCreationTimeField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
