/*
 * Maps a page of PTZ position search results to and from XML: a SearchState value followed by zero
 * or more FindPTZPositionResult children named Result. SearchState is converted through EnumXml in
 * both directions. Each Result is read into a new FindPTZPositionResult and appended to
 * resultField in document order. Unknown children are refused by returning false, and no
 * attributes are kept.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FindPTZPositionResultList in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FindPTZPositionResultList", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FindPTZPositionResultList : XmlContract
    {
        private SearchState searchStateField;
        private FindPTZPositionResult[] resultField;

        [XmlElement(Order = 0)]
        public SearchState SearchState
        {
            get { return this.searchStateField; }
            set { this.searchStateField = value; }
        }

        [XmlElement("Result", Order = 1)]
        public FindPTZPositionResult[] Result
        {
            get { return this.resultField; }
            set { this.resultField = value; }
        }

        protected override string XmlTypeName => "FindPTZPositionResultList";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SearchState", EnumXml.ToXml(this.searchStateField));
            // A null array writes no Result elements, so the output then holds only SearchState.
            if (this.resultField != null)
            {
                foreach (FindPTZPositionResult item in this.resultField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Result", item, "http://www.onvif.org/ver10/schema", "FindPTZPositionResult");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SearchState":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // EnumXml.ParseSearchState reverses the EnumXml.ToXml conversion used in
                    // WriteXmlContent.
                    this.searchStateField = EnumXml.ParseSearchState(reader.ReadElementText());
                    return true;
                case "Result":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        // A Result in another namespace breaks out of the switch and is refused
                        // through the false return.
                        break;
                    }
                    // Each Result element appends one entry, so duplicates are kept and the order
                    // matches the input.
                    reader.Append(ref this.resultField, reader.ReadElementObject(() => new FindPTZPositionResult()));
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim is applied to the result array that Append grew one element at a time.
            reader.Trim(ref this.resultField);
        }
    }
}
