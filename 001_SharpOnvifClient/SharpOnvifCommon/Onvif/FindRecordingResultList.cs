/*
 * Maps a recording search result list to and from XML in the ONVIF schema namespace, using the
 * XmlContract read and write hooks. Writing emits one SearchState element, then one
 * RecordingInformation element per array entry. Reading matches each child by local name and
 * namespace, sets the state, and passes each recording entry to reader.Append. EndXmlRead then
 * passes the collected array to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FindRecordingResultList in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FindRecordingResultList", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FindRecordingResultList : XmlContract
    {
        /// <summary>
        /// Set from the SearchState element text. If that element never appears, it keeps the
        /// enum's default value, and that default is still written out.
        /// </summary>
        private SearchState searchStateField;
        private RecordingInformation[] recordingInformationField;

        [XmlElement(Order = 0)]
        public SearchState SearchState
        {
            get { return this.searchStateField; }
            set { this.searchStateField = value; }
        }

        [XmlElement("RecordingInformation", Order = 1)]
        public RecordingInformation[] RecordingInformation
        {
            get { return this.recordingInformationField; }
            set { this.recordingInformationField = value; }
        }

        protected override string XmlTypeName => "FindRecordingResultList";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // SearchState has no presence flag, so it is written on every call even when it was
            // never set.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SearchState", EnumXml.ToXml(this.searchStateField));
            // A null array or an empty array writes no RecordingInformation elements at all.
            if (this.recordingInformationField != null)
            {
                foreach (RecordingInformation item in this.recordingInformationField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "RecordingInformation", item, "http://www.onvif.org/ver10/schema", "RecordingInformation");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SearchState":
                    // A SearchState element in another namespace is not read here, and the method
                    // returns false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.searchStateField = EnumXml.ParseSearchState(reader.ReadElementText());
                    return true;
                case "RecordingInformation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each RecordingInformation element is read into a new object, which is handed
                    // to Append together with the field by ref.
                    reader.Append(ref this.recordingInformationField, reader.ReadElementObject(() => new RecordingInformation()));
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.recordingInformationField);
        }
    }
}
