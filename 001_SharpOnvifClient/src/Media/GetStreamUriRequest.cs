/*
 * Builds and parses the GetStreamUri body of the media service: a StreamSetup element followed by
 * a ProfileToken element, both in the media namespace. The two-argument constructor fills both
 * fields, WriteXmlContent emits them in that order, and ReadXmlElement fills them back from
 * matching child elements.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Asks for the stream URI of a profile under a stream setup.
    /// </summary>
    [XmlRoot("GetStreamUri", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetStreamUriRequest : XmlContract
    {
        private StreamSetup streamSetupField;
        private string profileTokenField;

        [XmlElement(Order = 0)]
        public StreamSetup StreamSetup { get => streamSetupField; set => streamSetupField = value; }

        [XmlElement(Order = 1)]
        public string ProfileToken { get => profileTokenField; set => profileTokenField = value; }

        public GetStreamUriRequest()
        {
        }

        public GetStreamUriRequest(StreamSetup streamSetup, string profileToken)
        {
            streamSetupField = streamSetup;
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is placed in the media namespace, while its type name StreamSetup
            // belongs to the schema namespace; the reader below checks only the element's media
            // namespace.
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "StreamSetup", streamSetupField, "http://www.onvif.org/ver10/schema", "StreamSetup");
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Local name and namespace must both match. A repeated element overwrites the value
            // read earlier.
            if (reader.LocalName == "StreamSetup" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                streamSetupField = reader.ReadElementObject(() => new StreamSetup());
                return true;
            }

            if (reader.LocalName == "ProfileToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                profileTokenField = reader.ReadElementText();
                return true;
            }

            // Every other element, including a StreamSetup in another namespace, is reported as
            // not handled, because this type keeps no Any list.
            return false;
        }
    }
}
