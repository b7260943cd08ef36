/*
 * Maps a FindNLSearchResultList page to and from XML in the ONVIF schema namespace. Only
 * SearchState is typed and converted through EnumXml. Every other child element, in any namespace,
 * is stored raw in anyField and written back after SearchState. No attributes are handled.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FindNLSearchResultList in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FindNLSearchResultList", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FindNLSearchResultList : XmlContract
    {
        private SearchState searchStateField;
        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public SearchState SearchState
        {
            get { return this.searchStateField; }
            set { this.searchStateField = value; }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "FindNLSearchResultList";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SearchState", EnumXml.ToXml(this.searchStateField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SearchState":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        // A SearchState in another namespace is not parsed; it is kept in anyField
                        // with the other raw elements.
                        break;
                    }
                    this.searchStateField = EnumXml.ParseSearchState(reader.ReadElementText());
                    return true;
            }
            // Because every unknown element is kept, this method never returns false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim is applied to the raw element array that Append grew.
            reader.Trim(ref this.anyField);
        }
    }
}
