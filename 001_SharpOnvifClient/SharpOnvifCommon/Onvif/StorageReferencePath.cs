/*
 * Maps the ONVIF StorageReferencePath type, a storage token plus a relative path, to and from XML
 * through the XmlContract read and write hooks. Reading dispatches on each child element's local
 * name and namespace. Anything it does not recognize goes into Any, every attribute goes into
 * AnyAttr, and EndXmlRead then hands both arrays to reader.Trim. Writing emits StorageToken,
 * RelativePath and the captured extras in that order, matching the Order values on the properties.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// StorageReferencePath in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("StorageReferencePath", Namespace = "http://www.onvif.org/ver10/schema")]
    public class StorageReferencePath : XmlContract
    {
        private string storageTokenField;
        private string relativePathField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string StorageToken
        {
            get { return this.storageTokenField; }
            set { this.storageTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string RelativePath
        {
            get { return this.relativePathField; }
            set { this.relativePathField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "StorageReferencePath";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// No attribute is typed here, so every attribute of the element is appended to
        /// anyAttrField and the method always reports it as handled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "StorageToken", this.storageTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RelativePath", this.relativePathField);
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Child elements are matched in whatever order the document gives them, and a second
        /// StorageToken or RelativePath simply overwrites the first. A known local name under
        /// another namespace breaks out of the switch and lands in anyField. For example, a
        /// StorageToken element from a vendor namespace is kept as raw XML rather than becoming the
        /// token. The method never returns false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "StorageToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.storageTokenField = reader.ReadElementText();
                    return true;
                case "RelativePath":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.relativePathField = reader.ReadElementText();
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
