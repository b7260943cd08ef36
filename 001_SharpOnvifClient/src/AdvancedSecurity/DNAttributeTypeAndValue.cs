/*
 * Holds one attribute of a distinguished name as a Type and Value pair, plus any extra elements
 * and attributes, and maps them to and from XML in the advanced security namespace. Reading keeps
 * everything. Each attribute lands in AnyAttr, and each child element other than Type or Value in
 * this namespace lands in Any, so neither read method returns false. Writing outputs the kept
 * attributes, then Type, Value and the extra elements, and EndXmlRead passes the two extra arrays
 * to Trim after reading.
 */
using SharpOnvifCommon.Xml;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlType(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DNAttributeTypeAndValue : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string typeField;

        private string valueField;

        private XmlElement[] anyField;

        private XmlAttribute[] anyAttrField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElement(Order = 2)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttribute()]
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
        /// <summary>
        /// The type name and namespace reach the base class through the two overrides that follow.
        /// </summary>
        private const string XmlTypeNameConstant = "DNAttributeTypeAndValue";

        private const string XmlTypeNamespaceConstant = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        /// <inheritdoc/>
        protected override string XmlTypeName => XmlTypeNameConstant;

        /// <inheritdoc/>
        protected override string XmlTypeNamespace => XmlTypeNamespaceConstant;

        /// <inheritdoc/>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Attributes gathered by ReadXmlAttribute are handed back to the writer, so a read
            // followed by a write carries them along.
            writer.WriteAnyAttributes(anyAttrField);
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Type and Value are written first, as Order 0 and 1, ahead of any extra elements.
            writer.WriteElementString(AdvancedSecurityNamespace, "Type", typeField);
            writer.WriteElementString(AdvancedSecurityNamespace, "Value", valueField);
            writer.WriteAny(anyField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Any attribute at all is appended and the method returns true, so none is left for
            // the caller.
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Type":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        typeField = reader.ReadElementText();
                        return true;
                    }
                    break;

                case "Value":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        // A second Value element replaces the first, so only the last one read is
                        // kept.
                        valueField = reader.ReadElementText();
                        return true;
                    }
                    break;

                default:
                    break;
            }
            // An element named Type or Value in another namespace also lands here. On a round trip
            // it is then written back after Value instead of being treated as part of the pair.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        /// <inheritdoc/>
        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the two extra arrays are trimmed, because Type and Value are plain strings.
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
}
