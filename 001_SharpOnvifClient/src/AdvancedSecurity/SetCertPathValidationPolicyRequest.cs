/*
 * Request body for SetCertPathValidationPolicy, pairing a policy ID string with a
 * CertPathValidationPolicy object. Writing emits the ID as text first and the policy as a nested
 * element second, per Order 0 and 1. Reading takes the ID from element text and builds the policy
 * through ReadElementObject, starting from a new instance.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetCertPathValidationPolicy", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetCertPathValidationPolicyRequest : XmlContract
    {

        /// <summary>
        /// Plain text written with WriteElementString, whereas the policy beside it is written as a
        /// nested object.
        /// </summary>
        private string certPathValidationPolicyIDField;

        private CertPathValidationPolicy certPathValidationPolicyField;

        [XmlElement(Order=0, DataType="NCName")]
        public string CertPathValidationPolicyID
        {
            get
            {
                return this.certPathValidationPolicyIDField;
            }
            set
            {
                this.certPathValidationPolicyIDField = value;
            }
        }

        [XmlElement(Order=1)]
        public CertPathValidationPolicy CertPathValidationPolicy
        {
            get
            {
                return this.certPathValidationPolicyField;
            }
            set
            {
                this.certPathValidationPolicyField = value;
            }
        }

        public SetCertPathValidationPolicyRequest()
        {
        }

        /// <summary>
        /// Stores both arguments as given; neither is checked here.
        /// </summary>
        public SetCertPathValidationPolicyRequest(string certPathValidationPolicyID, CertPathValidationPolicy certPathValidationPolicy)
        {
            this.certPathValidationPolicyIDField = certPathValidationPolicyID;
            this.certPathValidationPolicyField = certPathValidationPolicy;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicyID", certPathValidationPolicyIDField);
            // Written as a CertPathValidationPolicy element whose schema type is also
            // CertPathValidationPolicy, in the same namespace.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicy", certPathValidationPolicyField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicy");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each case requires the advanced security namespace. A same-named element from
            // another namespace, or any other element, returns false, and a repeated element
            // overwrites its field.
            switch (reader.LocalName)
            {
                case "CertPathValidationPolicyID" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    certPathValidationPolicyIDField = reader.ReadElementText();
                    return true;
                case "CertPathValidationPolicy" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    certPathValidationPolicyField = reader.ReadElementObject(() => new CertPathValidationPolicy());
                    return true;
                default:
                    return false;
            }
        }
    }
}
