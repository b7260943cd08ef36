/*
 * Holds the certification path validation policies returned by GetAllCertPathValidationPolicies
 * and converts them to and from XML. Each array entry is written as its own
 * CertPathValidationPolicy element, with CertPathValidationPolicy as its type name. On reading,
 * each matching child is built from a new CertPathValidationPolicy instance and added with Append,
 * and EndXmlRead then applies Trim to the array.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllCertPathValidationPoliciesResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllCertPathValidationPoliciesResponse : XmlContract
    {

        /// <summary>
        /// Null until it is set or a matching element is read; the getter returns this array
        /// itself, not a copy.
        /// </summary>
        private CertPathValidationPolicy[] certPathValidationPolicyField;

        [System.Xml.Serialization.XmlElementAttribute("CertPathValidationPolicy", Order=0)]
        public CertPathValidationPolicy[] CertPathValidationPolicy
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

        public GetAllCertPathValidationPoliciesResponse()
        {
        }

        public GetAllCertPathValidationPoliciesResponse(CertPathValidationPolicy[] certPathValidationPolicy)
        {
            this.certPathValidationPolicyField = certPathValidationPolicy;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Skipping null avoids reading Length on a null array, so a response with no policies
            // writes an empty body.
            if (certPathValidationPolicyField is not null) {
                for (int i = 0; i < certPathValidationPolicyField.Length; i++) {
                    writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicy", certPathValidationPolicyField[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicy");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A child named CertPathValidationPolicy in another namespace fails this check and
            // yields false.
            if (reader.LocalName == "CertPathValidationPolicy" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                reader.Append(ref certPathValidationPolicyField, reader.ReadElementObject(() => new CertPathValidationPolicy()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref certPathValidationPolicyField);
        }
    }
}
