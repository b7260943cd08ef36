/*
 * Maps a WS-Addressing endpoint reference to and from XML. Writing emits Address,
 * ReferenceParameters and Metadata in that order, then the raw Any elements, with AnyAttr as extra
 * attributes on the element. Reading matches those three names only in the WS-Addressing namespace
 * and routes every other child into Any, so no child element is rejected.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// EndpointReferenceType in http://www.w3.org/2005/08/addressing.
    /// </summary>
    [XmlType("EndpointReferenceType", Namespace = "http://www.w3.org/2005/08/addressing")]
    public class EndpointReferenceType : XmlContract
    {
        private AttributedURIType addressField;
        private ReferenceParametersType referenceParametersField;
        private MetadataType metadataField;
        /// <summary>
        /// Holds children beyond the three named ones, including same-named elements from another
        /// namespace.
        /// </summary>
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public AttributedURIType Address
        {
            get { return this.addressField; }
            set { this.addressField = value; }
        }

        [XmlElement(Order = 1)]
        public ReferenceParametersType ReferenceParameters
        {
            get { return this.referenceParametersField; }
            set { this.referenceParametersField = value; }
        }

        [XmlElement(Order = 2)]
        public MetadataType Metadata
        {
            get { return this.metadataField; }
            set { this.metadataField = value; }
        }

        [XmlAnyElement(Order = 3)]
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

        protected override string XmlTypeName => "EndpointReferenceType";

        protected override string XmlTypeNamespace => "http://www.w3.org/2005/08/addressing";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is appended to AnyAttr, because no attribute is declared on this
            // type.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Each typed child is written with its schema type name and namespace next to the
            // element name. Any goes last, after the named elements, which matches the Order
            // values on the properties.
            writer.WriteElement("http://www.w3.org/2005/08/addressing", "Address", this.addressField, "http://www.w3.org/2005/08/addressing", "AttributedURIType");
            writer.WriteElement("http://www.w3.org/2005/08/addressing", "ReferenceParameters", this.referenceParametersField, "http://www.w3.org/2005/08/addressing", "ReferenceParametersType");
            writer.WriteElement("http://www.w3.org/2005/08/addressing", "Metadata", this.metadataField, "http://www.w3.org/2005/08/addressing", "MetadataType");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // An Address in a foreign namespace breaks out of the switch and lands in Any
                // instead of addressField.
                case "Address":
                    if (reader.NamespaceUri != "http://www.w3.org/2005/08/addressing")
                    {
                        break;
                    }
                    // A repeated Address in this namespace overwrites the earlier value, so the
                    // last one read wins.
                    this.addressField = reader.ReadElementObject(() => new AttributedURIType());
                    return true;
                case "ReferenceParameters":
                    if (reader.NamespaceUri != "http://www.w3.org/2005/08/addressing")
                    {
                        break;
                    }
                    this.referenceParametersField = reader.ReadElementObject(() => new ReferenceParametersType());
                    return true;
                case "Metadata":
                    if (reader.NamespaceUri != "http://www.w3.org/2005/08/addressing")
                    {
                        break;
                    }
                    this.metadataField = reader.ReadElementObject(() => new MetadataType());
                    return true;
            }
            // Fallback for unknown names and wrong namespaces. Because it always returns true,
            // this method never reports a child as unhandled.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both open arrays built by Append during reading go through Trim.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
