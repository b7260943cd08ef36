/*
 * Builds the request for a profile's snapshot URI, serialized as one ProfileToken element in the
 * media namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Asks for the snapshot URI of a profile.
    /// </summary>
    [XmlRoot("GetSnapshotUri", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetSnapshotUriRequest : XmlContract
    {
        private string profileTokenField;

        [XmlElement(Order = 0)]
        public string ProfileToken { get => profileTokenField; set => profileTokenField = value; }

        public GetSnapshotUriRequest()
        {
        }

        /// <summary>
        /// Keeps the token as given; nothing checks it for null or emptiness.
        /// </summary>
        public GetSnapshotUriRequest(string profileToken)
        {
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The token is written whether or not it is set.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A ProfileToken in another namespace, or any other element, returns false and leaves
            // the token unchanged.
            if (reader.LocalName == "ProfileToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                profileTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
