/*
 * Carries the ID of the key to delete and maps it to and from one KeyID element in the advanced
 * security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteKey", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteKeyRequest : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string keyIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0, DataType = "NCName")]
        public string KeyID
        {
            get
            {
                return this.keyIDField;
            }
            set
            {
                this.keyIDField = value;
            }
        }
        public DeleteKeyRequest()
        {
        }

        /// <summary>
        /// The ID passed here is stored as is and written as the KeyID element.
        /// </summary>
        public DeleteKeyRequest(string keyID)
        {
            keyIDField = keyID;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(AdvancedSecurityNamespace, "KeyID", keyIDField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a KeyID element in the advanced security namespace is consumed. Other elements,
            // or KeyID in another namespace, return false and leave keyIDField unchanged.
            if (reader.LocalName == "KeyID")
            {
                if (reader.NamespaceUri == AdvancedSecurityNamespace)
                {
                    keyIDField = reader.ReadElementText();
                    return true;
                }
            }
            return false;
        }
    }
}
