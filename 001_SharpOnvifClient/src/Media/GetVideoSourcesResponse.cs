/*
 * Holds the list of video sources returned by a GetVideoSources call and maps it to and from XML
 * in the media namespace. Each array entry is written as its own VideoSources element typed as the
 * schema's VideoSource. On reading, each matching element is built as a new VideoSource and handed
 * to reader.Append with the field by reference, and EndXmlRead then passes the same field to
 * reader.Trim.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    [System.Xml.Serialization.XmlRoot("GetVideoSourcesResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoSourcesResponse : XmlContract
    {
        private VideoSource[] videoSourcesField;

        [System.Xml.Serialization.XmlElement("VideoSources", Order = 0)]
        public VideoSource[] VideoSources
        {
            get => videoSourcesField;
            set => videoSourcesField = value;
        }

        public GetVideoSourcesResponse()
        {
        }

        public GetVideoSourcesResponse(VideoSource[] videoSources)
        {
            videoSourcesField = videoSources;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no VideoSources elements, and an empty array writes none either.
            if (videoSourcesField != null)
            {
                for (int i = 0; i < videoSourcesField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "VideoSources", videoSourcesField[i], "http://www.onvif.org/ver10/schema", "VideoSource");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The negated inequality is a plain equality test, so only VideoSources elements in
            // the media namespace are taken; anything else returns false without being read.
            if (reader.LocalName == "VideoSources" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/media/wsdl"))
            {
                reader.Append(ref videoSourcesField, reader.ReadElementObject(() => new VideoSource()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref videoSourcesField);
        }
    }
}
