/*
 * Carries the search service's capability flags as an XML contract that reads and writes itself by
 * overriding XmlContract hooks that work on IXmlWriter and IXmlReader. Each of the four boolean
 * attributes has a Specified flag. Writing emits an attribute only when its flag is set, and
 * reading sets the flag whenever that attribute arrives. Attributes and child elements that the
 * class does not recognise are kept in the AnyAttr and Any arrays. These are written back after
 * the known data, and both arrays are handed to reader.Trim once reading ends.
 */
namespace SharpOnvifClient.Search
{
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System;
    using System.Linq;
    using System.Xml;
    using SharpOnvifCommon.Xml;

    /// <summary>
    /// Search capabilities
    /// </summary>
    [XmlType(Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class Capabilities : XmlContract
    {
        /// <summary>
        /// Holds child elements of any name; ReadXmlElement sends every child element here because
        /// the type declares no named children of its own.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        private bool metadataSearchField;
        /// <summary>
        /// ReadXmlAttribute sets this to true when it reads MetadataSearch, and WriteXmlAttributes
        /// consults it, so while it is false the attribute is left out of the output whatever
        /// MetadataSearch holds.
        /// </summary>
        private bool metadataSearchFieldSpecified;
        private bool generalStartEventsField;
        private bool generalStartEventsFieldSpecified;
        private bool nLSearchField;
        private bool nLSearchFieldSpecified;
        private bool imageSearchField;
        private bool imageSearchFieldSpecified;
        /// <summary>
        /// Collects every attribute that is not one of the four known names in the empty namespace,
        /// including a known name that carries a namespace.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any
        {
            get { return anyField; }
            set { anyField = value; }
        }
        
        [XmlAttributeAttribute()]
        public bool MetadataSearch
        {
            get { return metadataSearchField; }
            set { metadataSearchField = value; }
        }
        
        /// <summary>
        /// Marked XmlIgnore because it only decides whether MetadataSearch is emitted and is never
        /// an attribute itself; for example, MetadataSearch = true with this still false writes no
        /// MetadataSearch attribute at all.
        /// </summary>
        [XmlIgnore]
        public bool MetadataSearchSpecified
        {
            get { return metadataSearchFieldSpecified; }
            set { metadataSearchFieldSpecified = value; }
        }
        
        [XmlAttributeAttribute()]
        public bool GeneralStartEvents
        {
            get { return generalStartEventsField; }
            set { generalStartEventsField = value; }
        }
        
        [XmlIgnore]
        public bool GeneralStartEventsSpecified
        {
            get { return generalStartEventsFieldSpecified; }
            set { generalStartEventsFieldSpecified = value; }
        }
        
        [XmlAttributeAttribute()]
        public bool NLSearch
        {
            get { return nLSearchField; }
            set { nLSearchField = value; }
        }
        
        [XmlIgnore]
        public bool NLSearchSpecified
        {
            get { return nLSearchFieldSpecified; }
            set { nLSearchFieldSpecified = value; }
        }
        
        [XmlAttributeAttribute()]
        public bool ImageSearch
        {
            get { return imageSearchField; }
            set { imageSearchField = value; }
        }
        
        [XmlIgnore]
        public bool ImageSearchSpecified
        {
            get { return imageSearchFieldSpecified; }
            set { imageSearchFieldSpecified = value; }
        }
        
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get { return anyAttrField; }
            set { anyAttrField = value; }
        }

        /// <summary>
        /// Together with XmlTypeNamespace this gives the base class the same type name and
        /// namespace that the XmlType attribute on the class declares.
        /// </summary>
        protected override string XmlTypeName
        {
          get { return "Capabilities"; }
        }

        protected override string XmlTypeNamespace
        {
          get { return "http://www.onvif.org/ver10/search/wsdl"; }
        }

        /// <summary>
        /// Emits the known attributes in a fixed order, each only when its Specified flag is true,
        /// and passes a null namespace so they stay unqualified, which matches the empty-namespace
        /// check in ReadXmlAttribute.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (MetadataSearchSpecified)
              writer.WriteAttributeString(null, "MetadataSearch", writer.ToXml(MetadataSearch));

            if (GeneralStartEventsSpecified)
              writer.WriteAttributeString(null, "GeneralStartEvents", writer.ToXml(GeneralStartEvents));

            if (NLSearchSpecified)
              writer.WriteAttributeString(null, "NLSearch", writer.ToXml(NLSearch));

            if (ImageSearchSpecified)
              writer.WriteAttributeString(null, "ImageSearch", writer.ToXml(ImageSearch));

            // Unknown attributes are written after the named ones, so after a read-then-write
            // round trip they appear following the known attributes.
            writer.WriteAnyAttributes(AnyAttr);
        }

        /// <summary>
        /// The only element content is the open-ended Any array; the known values travel solely as
        /// attributes.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(Any);
        }

        /// <summary>
        /// Always returns true, so every attribute on the element is claimed here: a known local
        /// name with no namespace sets the value and its Specified flag, and anything else falls
        /// through to the catch-all below.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
              // A non-empty namespace makes the case break instead of return, so a prefixed
              // NLSearch from another namespace, for example, lands in anyAttrField and leaves
              // NLSearch and NLSearchSpecified untouched.
              case "MetadataSearch": if (string.IsNullOrEmpty(reader.NamespaceUri)) { MetadataSearch = reader.ToBoolean(reader.AttributeValue); MetadataSearchSpecified = true; return true; } break;
              case "GeneralStartEvents": if (string.IsNullOrEmpty(reader.NamespaceUri)) { GeneralStartEvents = reader.ToBoolean(reader.AttributeValue); GeneralStartEventsSpecified = true; return true; } break;
              case "NLSearch": if (string.IsNullOrEmpty(reader.NamespaceUri)) { NLSearch = reader.ToBoolean(reader.AttributeValue); NLSearchSpecified = true; return true; } break;
              case "ImageSearch": if (string.IsNullOrEmpty(reader.NamespaceUri)) { ImageSearch = reader.ToBoolean(reader.AttributeValue); ImageSearchSpecified = true; return true; } break;
            }

            // anyAttrField is passed by reference so reader.Append can replace the array with one
            // that holds the newly read attribute.
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Every child element is claimed and handed to reader.Append by the same by-reference
            // pattern.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Runs after the last attribute and element, so reader.Trim gets by-reference access to
        /// both collected arrays only once no further appends can follow.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
}
