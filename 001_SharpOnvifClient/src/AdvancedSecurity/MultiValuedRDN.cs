/*
 * Holds a multi-valued relative distinguished name as a list of DNAttributeTypeAndValue entries
 * and moves it to and from XML. Writing emits one Attribute element per entry. Reading collects
 * each matching Attribute element into the same array, and EndXmlRead passes that array to Trim
 * once the element has been read.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlType(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class MultiValuedRDN : XmlContract
    {

        /// <summary>
        /// Null until it is set or until the first matching Attribute element is read.
        /// </summary>
        private DNAttributeTypeAndValue[] attributeField;

        [XmlElement("Attribute", Order=0)]
        public DNAttributeTypeAndValue[] Attribute
        {
            get
            {
                return this.attributeField;
            }
            set
            {
                this.attributeField = value;
            }
        }

        protected override string XmlTypeName => "MultiValuedRDN";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes nothing. An array of three entries writes three sibling
            // Attribute elements, in array order, each typed as DNAttributeTypeAndValue.
            if (attributeField is not null)
            {
                for (int i = 0; i < attributeField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Attribute", attributeField[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "DNAttributeTypeAndValue");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match. An Attribute element in any other
            // namespace is not taken here, and the method returns false for it.
            if (reader.LocalName == "Attribute" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                reader.Append(ref attributeField, reader.ReadElementObject(() => new DNAttributeTypeAndValue()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref attributeField);
        }

    }
}
