/*
 * Serialises XmlContract objects into an XmlWriter, mirroring the reader. WriteElement opens the
 * element, may add xsi:type, then lets the contract write its attributes and content through the
 * IXmlWriter members before closing it. Null values are skipped throughout, so unset optional
 * members simply do not appear in the output. Qualified names get a generated prefix declaration
 * on the currently open element when none is in scope, so QualifiedNameToString must be called
 * while the start tag can still take attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Internal.Serialization
{
    /// <summary>
    /// Writes contracts to a System.Xml writer. Null values write nothing.
    /// </summary>
    public sealed class ContractXmlWriter : IXmlWriter
    {
        private readonly XmlWriter writer;

        /// <summary>
        /// Counter behind the generated prefixes q1, q2 and so on; it only grows for the life of
        /// this writer, so no two generated declarations share a prefix.
        /// </summary>
        private int declaredPrefixes;

        public ContractXmlWriter(XmlWriter writer)
        {
            this.writer = writer;
        }

        public void WriteElementString(string elementNamespace, string elementName, string value)
        {
            if (value != null)
            {
                writer.WriteElementString(elementName, elementNamespace ?? string.Empty, value);
            }
        }

        /// <summary>
        /// typeNamespace and typeName are the member's declared schema type. xsi:type is added only
        /// when the value's own type differs in name or namespace, e.g. a derived type placed in a
        /// member declared as IntList; a null typeName or a null own type name suppresses it.
        /// </summary>
        public void WriteElement(string elementNamespace, string elementName, XmlContract value, string typeNamespace, string typeName)
        {
            if (value == null)
            {
                return;
            }
            writer.WriteStartElement(elementName, elementNamespace ?? string.Empty);
            string ownName = value.TypeName;
            if (typeName != null && ownName != null && (ownName != typeName || (value.TypeNamespace ?? string.Empty) != (typeNamespace ?? string.Empty)))
            {
                writer.WriteStartAttribute("type", ContractXmlReader.XsiNamespace);
                writer.WriteQualifiedName(ownName, value.TypeNamespace ?? string.Empty);
                writer.WriteEndAttribute();
            }
            // XmlWriter needs every attribute before any content, so WriteAttributes must come
            // before WriteContent.
            value.WriteAttributes(this);
            value.WriteContent(this);
            writer.WriteEndElement();
        }

        public void WriteAttributeString(string prefix, string localName, string value)
        {
            if (value != null)
            {
                // With a null namespace, the XmlWriter looks up the prefix among the declarations
                // in scope.
                writer.WriteAttributeString(prefix, localName, null, value);
            }
        }

        public void WriteAttributeString(string prefix, string localName, string ns, string value)
        {
            if (value != null)
            {
                writer.WriteAttributeString(prefix, localName, ns, value);
            }
        }

        public void WriteString(string text)
        {
            if (text != null)
            {
                writer.WriteString(text);
            }
        }

        public void WriteStartElement(string ns, string localName) => writer.WriteStartElement(localName, ns ?? string.Empty);

        public void WriteEndElement() => writer.WriteEndElement();

        public void WriteAny(XmlElement[] elements)
        {
            if (elements != null)
            {
                foreach (XmlElement element in elements)
                {
                    WriteAnyElement(element);
                }
            }
        }

        /// <summary>
        /// WriteTo copies the whole node, with its attributes and descendants, into the output; a
        /// null entry writes nothing.
        /// </summary>
        public void WriteAnyElement(XmlElement element) => element?.WriteTo(writer);

        public void WriteAnyAttributes(XmlAttribute[] attributes)
        {
            if (attributes == null)
            {
                return;
            }
            foreach (XmlAttribute attribute in attributes)
            {
                // Namespace declaration attributes and null entries are skipped; other attributes
                // are copied with their prefix and namespace.
                if (attribute != null && attribute.NamespaceURI != "http://www.w3.org/2000/xmlns/")
                {
                    writer.WriteAttributeString(attribute.Prefix, attribute.LocalName, attribute.NamespaceURI, attribute.Value);
                }
            }
        }

        public void WriteElementQualifiedName(string ns, string name, XmlQualifiedName value)
        {
            if (value == null)
            {
                return;
            }
            writer.WriteStartElement(name, ns ?? string.Empty);
            // Called after WriteStartElement so that any new xmlns declaration can still go on
            // this element before its text.
            string text = QualifiedNameToString(value);
            writer.WriteString(text);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Gives prefix:name, declaring the namespace on the element being started when no prefix
        /// is in scope for it yet.
        /// </summary>
        public string QualifiedNameToString(XmlQualifiedName value)
        {
            if (value == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(value.Namespace))
            {
                return value.Name;
            }
            // An empty result, meaning either no binding or only a default-namespace binding,
            // leads to a fresh prefix.
            string prefix = writer.LookupPrefix(value.Namespace);
            if (string.IsNullOrEmpty(prefix))
            {
                // Example: the first namespace without a prefix in this writer adds xmlns:q1 to
                // the open element and returns 'q1:Name'; the next such namespace gets q2.
                prefix = "q" + ++declaredPrefixes;
                writer.WriteAttributeString("xmlns", prefix, null, value.Namespace);
            }
            return prefix + ":" + value.Name;
        }

        /// <summary>
        /// Joins with single spaces, the form that SplitList in the reader takes apart.
        /// </summary>
        public string JoinList(IEnumerable<string> values) => values == null ? null : string.Join(" ", values);

        public string ToHexString(byte[] value) => value == null ? null : Convert.ToHexString(value);

        /// <summary>
        /// The F specifiers drop trailing zero digits, and the dot as well when the fraction is
        /// zero: 12:30:05.5 writes '12:30:05.5' and 12:30:05 writes '12:30:05'. No date is written,
        /// which matches ToTime in the reader.
        /// </summary>
        public string ToTimeString(DateTime value) => value.ToString("HH:mm:ss.FFFFFFF", System.Globalization.CultureInfo.InvariantCulture);

        public string ToXml(bool value) => XmlConvert.ToString(value);

        public string ToXml(int value) => XmlConvert.ToString(value);

        public string ToXml(uint value) => XmlConvert.ToString(value);

        public string ToXml(float value) => XmlConvert.ToString(value);

        /// <summary>
        /// RoundtripKind writes a Z for Utc values and no zone for Unspecified ones.
        /// </summary>
        public string ToXml(DateTime value) => XmlConvert.ToString(value, XmlDateTimeSerializationMode.RoundtripKind);

        public string ToXml(byte[] value) => value == null ? null : Convert.ToBase64String(value);
    }
}
