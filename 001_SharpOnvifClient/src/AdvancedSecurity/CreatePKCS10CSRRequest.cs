/*
 * Carries a request for a device to create a PKCS#10 certificate signing request from a subject
 * name, a key identifier, optional attributes and a signature algorithm. WriteXmlContent writes
 * Subject, KeyID, each CSRAttribute and SignatureAlgorithm, in the order set by the properties'
 * Order values. ReadXmlElement handles one child per call and adds CSRAttribute elements to an
 * array through Append. EndXmlRead calls Trim on that array once reading is over.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("CreatePKCS10CSR", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreatePKCS10CSRRequest : XmlContract
    {
        private DistinguishedName subjectField;

        private string keyIDField;

        /// <summary>
        /// Repeated CSRAttribute items; null means none were given, and then no CSRAttribute
        /// element is written.
        /// </summary>
        private CSRAttribute[] cSRAttributeField;

        private AlgorithmIdentifier signatureAlgorithmField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public DistinguishedName Subject
        {
            get => subjectField;
            set => subjectField = value;
        }

        /// <remarks/>
        [XmlElement(Order = 1, DataType = "NCName")]
        public string KeyID
        {
            get => keyIDField;
            set => keyIDField = value;
        }

        /// <remarks/>
        [XmlElement("CSRAttribute", Order = 2)]
        public CSRAttribute[] CSRAttribute
        {
            // Returns the stored array itself, not a copy, so edits to its items show up when the
            // request is written.
            get => cSRAttributeField;
            set => cSRAttributeField = value;
        }

        /// <remarks/>
        [XmlElement(Order = 3)]
        public AlgorithmIdentifier SignatureAlgorithm
        {
            get => signatureAlgorithmField;
            set => signatureAlgorithmField = value;
        }

        /// <remarks/>
        public CreatePKCS10CSRRequest()
        {
        }

        /// <remarks/>
        public CreatePKCS10CSRRequest(DistinguishedName subject, string keyID, CSRAttribute[] cSRAttribute, AlgorithmIdentifier signatureAlgorithm)
        {
            subjectField = subject;
            keyIDField = keyID;
            cSRAttributeField = cSRAttribute;
            signatureAlgorithmField = signatureAlgorithm;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Subject and SignatureAlgorithm are nested contracts, written with their schema type
            // names DistinguishedName and AlgorithmIdentifier.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Subject", (XmlContract)(object)subjectField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "DistinguishedName");
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyID", keyIDField);
            // The null check skips the loop, and an array of length zero writes nothing either, so
            // both cases give the same XML.
            if (cSRAttributeField != null)
            {
                foreach (CSRAttribute cSRAttribute in cSRAttributeField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CSRAttribute", (XmlContract)(object)cSRAttribute, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "CSRAttribute");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "SignatureAlgorithm", (XmlContract)(object)signatureAlgorithmField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "AlgorithmIdentifier");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Subject":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        subjectField = reader.ReadElementObject<DistinguishedName>(() => new DistinguishedName());
                        return true;
                    }
                    break;
                case "KeyID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    keyIDField = reader.ReadElementText();
                    return true;
                case "CSRAttribute":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        // Two CSRAttribute elements in a row make two Append calls, and the array
                        // holds them in the order they appeared.
                        reader.Append(ref cSRAttributeField, reader.ReadElementObject<CSRAttribute>(() => new CSRAttribute()));
                        return true;
                    }
                    break;
                case "SignatureAlgorithm":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    signatureAlgorithmField = reader.ReadElementObject<AlgorithmIdentifier>(() => new AlgorithmIdentifier());
                    return true;
            }
            // Reached when the name is unknown or the namespace differs, so such elements are
            // stored in no field.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Must run after the last Append; it gets the same field by reference, so it can
            // replace the array.
            reader.Trim(ref cSRAttributeField);
        }
    }
}
