/*
 * Maps the ONVIF schema DNSInformation element: a FromDHCP flag, repeatable SearchDomain strings,
 * two repeatable lists of OnvifIPAddress entries, an optional extension and any extra attributes.
 * Reading fills scalar fields by assignment and list fields by appending one item per child
 * element, and EndXmlRead then Trims every appended array. Writing emits the children in the order
 * of their Order values 0 to 4.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DNSInformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("DNSInformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class DNSInformation : XmlContract
    {
        private bool fromDHCPField;
        private string[] searchDomainField;
        private OnvifIPAddress[] dNSFromDHCPField;
        private OnvifIPAddress[] dNSManualField;
        private DNSInformationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool FromDHCP
        {
            get { return this.fromDHCPField; }
            set { this.fromDHCPField = value; }
        }

        [XmlElement("SearchDomain", Order = 1)]
        public string[] SearchDomain
        {
            get { return this.searchDomainField; }
            set { this.searchDomainField = value; }
        }

        [XmlElement("DNSFromDHCP", Order = 2)]
        public OnvifIPAddress[] DNSFromDHCP
        {
            get { return this.dNSFromDHCPField; }
            set { this.dNSFromDHCPField = value; }
        }

        [XmlElement("DNSManual", Order = 3)]
        public OnvifIPAddress[] DNSManual
        {
            get { return this.dNSManualField; }
            set { this.dNSManualField = value; }
        }

        [XmlElement(Order = 4)]
        public DNSInformationExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "DNSInformation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// There are no named attributes, so every attribute on the element is appended to
        /// anyAttrField and the method always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // FromDHCP is a plain bool and is always written, false included.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "FromDHCP", writer.ToXml(this.fromDHCPField));
            if (this.searchDomainField != null)
            {
                foreach (string item in this.searchDomainField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "SearchDomain", item);
                }
            }
            // A null array field writes no elements, and so does an empty one, so null and empty
            // look the same in the output.
            if (this.dNSFromDHCPField != null)
            {
                foreach (OnvifIPAddress item in this.dNSFromDHCPField)
                {
                    // The C# type is OnvifIPAddress, but its schema type name is IPAddress, which
                    // is the name passed here and for DNSManual.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "DNSFromDHCP", item, "http://www.onvif.org/ver10/schema", "IPAddress");
                }
            }
            if (this.dNSManualField != null)
            {
                foreach (OnvifIPAddress item in this.dNSManualField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "DNSManual", item, "http://www.onvif.org/ver10/schema", "IPAddress");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "DNSInformationExtension");
        }

        /// <summary>
        /// List children are matched by local name and namespace and appended, so three
        /// SearchDomain elements yield a three-entry array in document order. FromDHCP and
        /// Extension are assigned, so a repeated one keeps the last value.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "FromDHCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // FromDHCP text goes through ToBoolean. Without this element the field keeps
                    // its prior value, which is false on a new object.
                    this.fromDHCPField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "SearchDomain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.searchDomainField, reader.ReadElementText());
                    return true;
                case "DNSFromDHCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // DNSFromDHCP and DNSManual build separate arrays, so the list an address
                    // lands in depends only on the element name it arrived under.
                    reader.Append(ref this.dNSFromDHCPField, reader.ReadElementObject(() => new OnvifIPAddress()));
                    return true;
                case "DNSManual":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.dNSManualField, reader.ReadElementObject(() => new OnvifIPAddress()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new DNSInformationExtension());
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Every field filled through Append, anyAttrField included, is passed to Trim once reading
        /// has finished.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.searchDomainField);
            reader.Trim(ref this.dNSFromDHCPField);
            reader.Trim(ref this.dNSManualField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
