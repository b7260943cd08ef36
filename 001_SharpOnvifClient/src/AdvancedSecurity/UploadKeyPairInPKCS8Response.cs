/*
 * Carries the KeyID that a PKCS#8 upload returns, written and read as a single child element in
 * the advanced security namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <summary>
    /// The ID the device gave the uploaded key pair.
    /// </summary>
    [XmlRoot("UploadKeyPairInPKCS8Response", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class UploadKeyPairInPKCS8Response : XmlContract
    {
        private string keyIDField;

        [XmlElement(Order = 0)]
        public string KeyID { get => keyIDField; set => keyIDField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyID", keyIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match; a KeyID element in any other
            // namespace is not taken.
            if (reader.LocalName == "KeyID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                keyIDField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
