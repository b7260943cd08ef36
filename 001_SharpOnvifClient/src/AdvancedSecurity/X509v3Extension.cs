/*
 * Holds one X.509 v3 extension as an OID string, a critical flag and the raw extension value
 * bytes, and serialises it by hand over XmlContract. The three elements are written in the
 * advanced security namespace in property Order. The bool and the bytes are converted by
 * writer.ToXml and read back by reader.ToBoolean and reader.ToByteArray. Unlike X509Certificate,
 * it keeps no extra elements or attributes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <summary>
    /// X509v3Extension in http://www.onvif.org/ver10/advancedsecurity/wsdl.
    /// </summary>
    [XmlType("X509v3Extension", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class X509v3Extension : XmlContract
    {
        private string extnOIDField;
        /// <summary>
        /// A plain bool with no Specified flag, so critical is always written; an object that was
        /// never read or set writes the default false.
        /// </summary>
        private bool criticalField;
        private byte[] extnValueField;

        [XmlElement(Order = 0)]
        public string extnOID
        {
            get { return this.extnOIDField; }
            set { this.extnOIDField = value; }
        }

        [XmlElement(Order = 1)]
        public bool critical
        {
            get { return this.criticalField; }
            set { this.criticalField = value; }
        }

        [XmlElement(Order = 2)]
        public byte[] extnValue
        {
            get { return this.extnValueField; }
            set { this.extnValueField = value; }
        }

        protected override string XmlTypeName => "X509v3Extension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        /// <summary>
        /// Writes all three elements unconditionally, in the same order as the Order values 0 to 2.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "extnOID", this.extnOIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "critical", writer.ToXml(this.criticalField));
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "extnValue", writer.ToXml(this.extnValueField));
        }

        /// <summary>
        /// Any unknown name ends at return false. So does a known name in another namespace, which
        /// breaks out of the switch. Such elements are not stored anywhere on this object.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "extnOID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    this.extnOIDField = reader.ReadElementText();
                    return true;
                case "critical":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    this.criticalField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "extnValue":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    this.extnValueField = reader.ToByteArray(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
