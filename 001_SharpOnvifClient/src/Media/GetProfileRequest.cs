/*
 * Builds the request for one media profile, serialized as a single ProfileToken element in the
 * media namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Asks for one media profile by its token.
    /// </summary>
    [XmlRoot("GetProfile", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetProfileRequest : XmlContract
    {
        private string profileTokenField;

        [XmlElement(Order = 0)]
        public string ProfileToken { get => profileTokenField; set => profileTokenField = value; }

        public GetProfileRequest()
        {
        }

        /// <summary>
        /// Stores the token without checking it, so a null token still reaches WriteElementString.
        /// </summary>
        public GetProfileRequest(string profileToken)
        {
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the media namespace must match; otherwise the method returns
            // false and leaves the field as it is.
            if (reader.LocalName == "ProfileToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                profileTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
