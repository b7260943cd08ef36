using System;
using System.Collections.Generic;
using System.Xml;

namespace SharpOnvifCommon.Xml
{
    /// <summary>
    /// What a contract writes itself to. Null values are left out: a null string, contract, list
    /// or array writes nothing.
    /// </summary>
    public interface IXmlWriter
    {
        void WriteElementString(string elementNamespace, string elementName, string value);

        /// <summary>Writes a contract as an element; when the contract's own type differs from the
        /// declared typeNamespace:typeName, an xsi:type names it.</summary>
        void WriteElement(string elementNamespace, string elementName, XmlContract value, string typeNamespace, string typeName);

        void WriteAttributeString(string prefix, string localName, string value);

        /// <summary>An attribute in a namespace, declared under the prefix where needed.</summary>
        void WriteAttributeString(string prefix, string localName, string ns, string value);

        /// <summary>Text content of the element being written (schema simple content).</summary>
        void WriteString(string text);

        void WriteStartElement(string ns, string localName);

        void WriteEndElement();

        void WriteAny(XmlElement[] elements);

        void WriteAnyElement(XmlElement element);

        void WriteAnyAttributes(XmlAttribute[] attributes);

        void WriteElementQualifiedName(string ns, string name, XmlQualifiedName value);

        string QualifiedNameToString(XmlQualifiedName value);

        string JoinList(IEnumerable<string> values);

        string ToHexString(byte[] value);

        string ToTimeString(DateTime value);

        string ToXml(bool value);

        string ToXml(int value);

        string ToXml(uint value);

        string ToXml(float value);

        string ToXml(DateTime value);

        string ToXml(byte[] value);
    }
}
