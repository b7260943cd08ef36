/*
 * Maps a page of event search results to and from XML: a SearchState value followed by zero or
 * more FindEventResult children named Result. The enum is converted through EnumXml in both
 * directions. Each Result is read into its own FindEventResult object and appended to resultField.
 * No foreign elements or attributes are kept, and an unknown child makes ReadXmlElement return
 * false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FindEventResultList in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FindEventResultList", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FindEventResultList : XmlContract
    {
        private SearchState searchStateField;
        private FindEventResult[] resultField;

        [XmlElement(Order = 0)]
        public SearchState SearchState
        {
            get { return this.searchStateField; }
            set { this.searchStateField = value; }
        }

        [XmlElement("Result", Order = 1)]
        public FindEventResult[] Result
        {
            get { return this.resultField; }
            set { this.resultField = value; }
        }

        protected override string XmlTypeName => "FindEventResultList";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SearchState", EnumXml.ToXml(this.searchStateField));
            // A null array writes no Result elements, so only SearchState is emitted.
            if (this.resultField != null)
            {
                foreach (FindEventResult item in this.resultField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Result", item, "http://www.onvif.org/ver10/schema", "FindEventResult");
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
                    // EnumXml.ParseSearchState turns the text into the enum, as the reverse of the
                    // EnumXml.ToXml call in WriteXmlContent.
                    this.searchStateField = EnumXml.ParseSearchState(reader.ReadElementText());
                    return true;
                case "Result":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        // A Result element in another namespace breaks out of the switch and is
                        // refused through the false return.
                        break;
                    }
                    // Each Result element adds one entry, so results keep their document order and
                    // duplicates are all kept. For example, three Result children give a
                    // three-element array after reading.
                    reader.Append(ref this.resultField, reader.ReadElementObject(() => new FindEventResult()));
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
