/*
 * Models a custom claim: a name, a list of supported values, and any extra XML elements and
 * attributes, all read and written in the advanced security namespace. Unlike the request classes,
 * it keeps content it does not recognise. Every attribute goes to AnyAttr, and every child element
 * not matched as Name or SupportedValues goes to Any, so both read methods always return true.
 * WriteXmlAttributes and WriteXmlContent write the stored data back out, and EndXmlRead passes
 * each of the three arrays to Trim once reading ends.
 */
using SharpOnvifCommon.Xml;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlType(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CustomClaim : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string nameField;

        private string[] supportedValuesField;

        private XmlElement[] anyField;

        private XmlAttribute[] anyAttrField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string[] SupportedValues
        {
            get
            {
                return this.supportedValuesField;
            }
            set
            {
                this.supportedValuesField = value;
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
        /// These constants reach the XmlContract base through the XmlTypeName and XmlTypeNamespace
        /// overrides below.
        /// </summary>
        private const string XmlTypeNameConstant = "CustomClaim";

        private const string XmlTypeNamespaceConstant = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        /// <inheritdoc/>
        protected override string XmlTypeName => XmlTypeNameConstant;

        /// <inheritdoc/>
        protected override string XmlTypeNamespace => XmlTypeNamespaceConstant;

        /// <inheritdoc/>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Attributes collected by ReadXmlAttribute are handed back to the writer here, so
            // attributes read in are carried through to the output.
            writer.WriteAnyAttributes(anyAttrField);
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(AdvancedSecurityNamespace, "Name", nameField);
            // Each supported value is written as its own SupportedValues element.
            if (supportedValuesField != null)
            {
                foreach (string supportedValue in supportedValuesField)
                {
                    writer.WriteElementString(AdvancedSecurityNamespace, "SupportedValues", supportedValue);
                }
            }
            // Extra elements come last, after Name and the supported values, matching Order 2.
            writer.WriteAny(anyField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is taken without checking its name or namespace, so AnyAttr grows by
            // one for each attribute on the element.
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Name":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        // A second Name element overwrites the first, so only the last one read is
                        // kept.
                        nameField = reader.ReadElementText();
                        return true;
                    }
                    break;

                case "SupportedValues":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        // Each SupportedValues element adds one entry, so three such elements read
                        // back as a three-item array in document order.
                        reader.Append(ref supportedValuesField, reader.ReadElementText());
                        return true;
                    }
                    break;

                default:
                    break;
            }
            // This is reached for unknown names and also for Name or SupportedValues in a foreign
            // namespace. Such an element is kept in Any and written after SupportedValues, so on a
            // round trip it can end up in a different position.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        /// <inheritdoc/>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref supportedValuesField);
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
}
