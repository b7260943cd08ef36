/*
 * Holds the MediaAttributes entries returned for a media attributes request, with one element per
 * entry in the search namespace. Writing emits one MediaAttributes element for each array item and
 * tags it with the schema type name MediaAttributes. Reading passes each parsed entry to
 * reader.Append, and EndXmlRead calls reader.Trim on the array.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetMediaAttributesResponse", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetMediaAttributesResponse : XmlContract
    {
        private MediaAttributes[] mediaAttributesField;

        [XmlElement("MediaAttributes", Order = 0)]
        public MediaAttributes[] MediaAttributes
        {
            get { return mediaAttributesField; }
            set { mediaAttributesField = value; }
        }

        public GetMediaAttributesResponse()
        {
        }

        public GetMediaAttributesResponse(MediaAttributes[] mediaAttributes)
        {
            mediaAttributesField = mediaAttributes;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes nothing, so an empty response carries no child elements.
            if (mediaAttributesField != null)
                for (int i = 0; i < mediaAttributesField.Length; i++)
                    writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "MediaAttributes", mediaAttributesField[i], "http://www.onvif.org/ver10/schema", "MediaAttributes");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MediaAttributes":
                    // Entries from another namespace are not read here, and false is returned.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        // Each occurrence builds a new MediaAttributes through the factory, and
                        // that entry is then appended to the array.
                        reader.Append(ref mediaAttributesField, reader.ReadElementObject<MediaAttributes>(() => new MediaAttributes()));
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim is applied once to the whole array and not once for each appended entry.
            reader.Trim(ref mediaAttributesField);
        }
    }
}
