/*
 * Carries a passphrase's ID and alias, together with any extra elements and attributes, and
 * round-trips them through XML. Writing emits the any-attributes first, then PassphraseID, Alias
 * and the extra elements, matching the Order values. Reading stores the two known elements by name
 * and namespace and appends everything else to the two any arrays. EndXmlRead then trims both
 * arrays.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlType(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class PassphraseAttribute : XmlContract
    {

        private string passphraseIDField;

        private string aliasField;

        /// <summary>
        /// Receives every child element that is not PassphraseID or Alias in the advanced security
        /// namespace.
        /// </summary>
        private XmlElement[] anyField;

        /// <summary>
        /// Receives every attribute on the element, because ReadXmlAttribute keeps each one it
        /// sees.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order=0, DataType="NCName")]
        public string PassphraseID
        {
            get
            {
                return this.passphraseIDField;
            }
            set
            {
                this.passphraseIDField = value;
            }
        }

        [XmlElement(Order=1)]
        public string Alias
        {
            get
            {
                return this.aliasField;
            }
            set
            {
                this.aliasField = value;
            }
        }

        [XmlAnyElement(Order=2)]
        public XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName => "PassphraseAttribute";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "PassphraseID", passphraseIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Alias", aliasField);
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Always returns true. Each attribute read here is appended to anyAttrField.
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // A later PassphraseID element replaces an earlier one rather than being kept
                // alongside it.
                case "PassphraseID" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    passphraseIDField = reader.ReadElementText();
                    return true;
                case "Alias" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    aliasField = reader.ReadElementText();
                    return true;
                // Unlike the request classes, which return false for unknown elements, this
                // default keeps the element. An Alias in another namespace therefore lands in
                // anyField, and this method never returns false.
                default:
                    reader.Append(ref anyField, reader.ReadAnyElement());
                    return true;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }

    }
}
