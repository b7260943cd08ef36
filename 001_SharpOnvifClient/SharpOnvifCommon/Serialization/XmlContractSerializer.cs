using System;
using System.IO;
using System.Text;
using System.Xml;
using SharpOnvifCommon.Internal.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Serialization
{
    /// <summary>
    /// Writes a contract as an element and reads one from an element.
    /// </summary>
    public static class XmlContractSerializer
    {
        /// <summary>
        /// Writes the contract as the element {elementNamespace}elementName; typeNamespace and
        /// typeName give the declared type, against which an xsi:type is decided.
        /// </summary>
        public static void Write(XmlWriter writer, string elementNamespace, string elementName, XmlContract value, string typeNamespace = null, string typeName = null)
        {
            new ContractXmlWriter(writer).WriteElement(elementNamespace, elementName, value, typeNamespace, typeName);
        }

        /// <summary>
        /// The contract as an XML text of its own.
        /// </summary>
        public static string ToXml(string elementNamespace, string elementName, XmlContract value, string typeNamespace = null, string typeName = null)
        {
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                Write(writer, elementNamespace, elementName, value, typeNamespace, typeName);
            }
            return text.ToString();
        }

        /// <summary>
        /// Reads an element into the contract the factory makes, or into the one resolveType makes
        /// for the element's xsi:type.
        /// </summary>
        public static T Read<T>(XmlElement element, Func<T> factory, Func<string, string, XmlContract> resolveType = null) where T : XmlContract
        {
            return new ContractXmlReader(resolveType).Read(element, factory);
        }

        /// <summary>
        /// Reads the root element of an XML text.
        /// </summary>
        public static T FromXml<T>(string xml, Func<T> factory, Func<string, string, XmlContract> resolveType = null) where T : XmlContract
        {
            XmlDocument document = new XmlDocument { PreserveWhitespace = true };
            document.Load(XmlReader.Create(new StringReader(xml)));
            return Read(document.DocumentElement, factory, resolveType);
        }
    }
}
