/*
 * Maps MediaUri to and from XML. It pairs a URI string with two validity flags and a timeout.
 * WriteXmlContent writes Uri, InvalidAfterConnect, InvalidAfterReboot and Timeout in the Order
 * sequence, then any extra elements. ReadXmlElement matches those four by local name in the ONVIF
 * schema namespace and stores the rest in Any. The two booleans have no Specified flags, so they
 * are written on every call. Every attribute is kept in AnyAttr, and both arrays are trimmed once
 * reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MediaUri in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MediaUri", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MediaUri : XmlContract
    {
        private string uriField;
        /// <summary>
        /// There is no Specified flag, so after reading, a missing element and an explicit false
        /// leave the same value.
        /// </summary>
        private bool invalidAfterConnectField;
        private bool invalidAfterRebootField;
        /// <summary>
        /// Kept as text: reading stores the element text as-is and writing passes it straight back,
        /// with no parsing into a time type.
        /// </summary>
        private string timeoutField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Uri
        {
            get { return this.uriField; }
            set { this.uriField = value; }
        }

        [XmlElement(Order = 1)]
        public bool InvalidAfterConnect
        {
            get { return this.invalidAfterConnectField; }
            set { this.invalidAfterConnectField = value; }
        }

        [XmlElement(Order = 2)]
        public bool InvalidAfterReboot
        {
            get { return this.invalidAfterRebootField; }
            set { this.invalidAfterRebootField = value; }
        }

        [XmlElement(Order = 3)]
        public string Timeout
        {
            get { return this.timeoutField; }
            set { this.timeoutField = value; }
        }

        [XmlAnyElement(Order = 4)]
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

        protected override string XmlTypeName => "MediaUri";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // No attributes are declared, so each one read is appended to AnyAttr and the method
            // returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Uri", this.uriField);
            // Both flags go through writer.ToXml and are emitted even when false. A freshly
            // constructed MediaUri therefore writes both elements carrying false.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "InvalidAfterConnect", writer.ToXml(this.invalidAfterConnectField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "InvalidAfterReboot", writer.ToXml(this.invalidAfterRebootField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Timeout", this.timeoutField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Uri":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.uriField = reader.ReadElementText();
                    return true;
                case "InvalidAfterConnect":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // reader.ToBoolean converts the element text; InvalidAfterReboot below uses
                    // the same conversion.
                    this.invalidAfterConnectField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "InvalidAfterReboot":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.invalidAfterRebootField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Timeout":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.timeoutField = reader.ReadElementText();
                    return true;
            }
            // Unknown names, and known names in another namespace, are kept in Any rather than
            // rejected.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both arrays are trimmed once here, after all Append calls made during reading.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
