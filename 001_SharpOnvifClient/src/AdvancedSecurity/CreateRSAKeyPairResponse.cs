/*
 * Carries a device's reply to an RSA key pair request: the new key's identifier and an estimate of
 * the creation time, both held and exchanged as element text in the advanced security namespace.
 * Its shape and its read and write logic are the same as in the elliptic curve response.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("CreateRSAKeyPairResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateRSAKeyPairResponse : XmlContract
    {
        private string keyIDField;

        /// <summary>
        /// Duration text such as PT2M for two minutes, kept as written; no TimeSpan conversion
        /// happens in this class.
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
        public CreateRSAKeyPairResponse()
        {
        }

        /// <remarks/>
        public CreateRSAKeyPairResponse(string keyID, string estimatedCreationTime)
        {
            keyIDField = keyID;
            estimatedCreationTimeField = estimatedCreationTime;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written in Order 0 and then 1; WriteElementString receives null when a field was
            // never set.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyID", keyIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "EstimatedCreationTime", estimatedCreationTimeField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each matched case returns true after reading the text; other names, and matched
            // names in another namespace, end in return false.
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
