/*
 * Carries the request that asks a device to create a certificate path validation policy, and maps
 * it to and from XML in the advanced security namespace. WriteXmlContent writes Alias, Parameters,
 * each TrustAnchor and then anyParameters, in the order given by the Order values on the
 * properties. ReadXmlElement handles one child element per call and fills the field it names,
 * adding repeated TrustAnchor elements one at a time through Append. EndXmlRead calls Trim on that
 * same array, so it has to run after every Append.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("CreateCertPathValidationPolicy", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateCertPathValidationPolicyRequest : XmlContract
    {
        private string aliasField;

        private CertPathValidationParameters parametersField;

        /// <summary>
        /// Holds every TrustAnchor read so far; when it is null, no TrustAnchor element is written.
        /// </summary>
        private TrustAnchor[] trustAnchorField;

        private CreateCertPathValidationPolicyAnyParameters anyParametersField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public string Alias
        {
            get => aliasField;
            set => aliasField = value;
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public CertPathValidationParameters Parameters
        {
            get => parametersField;
            set => parametersField = value;
        }

        /// <remarks/>
        [XmlElement("TrustAnchor", Order = 2)]
        public TrustAnchor[] TrustAnchor
        {
            // Returns the stored array itself, not a copy, so changes to its items show up in what
            // WriteXmlContent later writes.
            get => trustAnchorField;
            set => trustAnchorField = value;
        }

        /// <remarks/>
        [XmlElement(Order = 3)]
        public CreateCertPathValidationPolicyAnyParameters anyParameters
        {
            get => anyParametersField;
            set => anyParametersField = value;
        }

        /// <remarks/>
        public CreateCertPathValidationPolicyRequest()
        {
        }

        /// <remarks/>
        public CreateCertPathValidationPolicyRequest(string alias, CertPathValidationParameters parameters, TrustAnchor[] trustAnchor, CreateCertPathValidationPolicyAnyParameters anyParameters)
        {
            aliasField = alias;
            parametersField = parameters;
            trustAnchorField = trustAnchor;
            anyParametersField = anyParameters;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Alias", aliasField);
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Parameters", (XmlContract)(object)parametersField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationParameters");
            // A null array writes no TrustAnchor element, and an empty array writes none either,
            // because the loop body never runs.
            if (trustAnchorField != null)
            {
                foreach (TrustAnchor trustAnchor in trustAnchorField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "TrustAnchor", (XmlContract)(object)trustAnchor, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "TrustAnchor");
                }
            }
            // Unlike the other nested elements, anyParameters is written with null for both the
            // type namespace and the type name.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "anyParameters", (XmlContract)(object)anyParametersField, (string)null, (string)null);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Alias":
                    // An Alias element from another namespace breaks out of the switch and ends in
                    // return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    aliasField = reader.ReadElementText();
                    return true;
                case "Parameters":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        parametersField = reader.ReadElementObject<CertPathValidationParameters>(() => new CertPathValidationParameters());
                        return true;
                    }
                    break;
                case "TrustAnchor":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        // Each TrustAnchor element adds one item, so three in a row make three
                        // Append calls and keep document order.
                        reader.Append(ref trustAnchorField, reader.ReadElementObject<TrustAnchor>(() => new TrustAnchor()));
                        return true;
                    }
                    break;
                case "anyParameters":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    anyParametersField = reader.ReadElementObject<CreateCertPathValidationPolicyAnyParameters>(() => new CreateCertPathValidationPolicyAnyParameters());
                    return true;
            }
            // Reached for unknown names and for known names in another namespace; true is returned
            // only after a matched element has been read.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim gets the same field by reference as Append, once no more TrustAnchor elements
            // can arrive.
            reader.Trim(ref trustAnchorField);
        }
    }
}
