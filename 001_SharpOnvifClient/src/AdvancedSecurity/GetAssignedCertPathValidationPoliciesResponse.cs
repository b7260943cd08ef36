/*
 * Holds the IDs of the certification path validation policies returned by
 * GetAssignedCertPathValidationPolicies, as strings rather than policy objects. Each ID is written
 * as a CertPathValidationPolicyID text element and read back with ReadElementText. Each ID read is
 * added through Append, and EndXmlRead runs Trim on the collected array.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAssignedCertPathValidationPoliciesResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAssignedCertPathValidationPoliciesResponse : XmlContract
    {

        /// <summary>
        /// Only identifiers are kept here; the policy objects themselves are carried by
        /// GetAllCertPathValidationPoliciesResponse.
        /// </summary>
        private string[] certPathValidationPolicyIDField;

        [System.Xml.Serialization.XmlElementAttribute("CertPathValidationPolicyID", Order=0, DataType = "NCName")]
        public string[] CertPathValidationPolicyID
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

        public GetAssignedCertPathValidationPoliciesResponse()
        {
        }

        public GetAssignedCertPathValidationPoliciesResponse(string[] certPathValidationPolicyID)
        {
            this.certPathValidationPolicyIDField = certPathValidationPolicyID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (certPathValidationPolicyIDField is not null) {
                for (int i = 0; i < certPathValidationPolicyIDField.Length; i++) {
                    // Text elements use WriteElementString, which takes no type name argument,
                    // unlike the object responses that call WriteElement.
                    writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicyID", certPathValidationPolicyIDField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // For IDs a and b arriving in that order, Append is called with a and then with b.
            if (reader.LocalName == "CertPathValidationPolicyID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                reader.Append(ref certPathValidationPolicyIDField, reader.ReadElementText());
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref certPathValidationPolicyIDField);
        }
    }
}
