/*
 * Carries one media profile returned by the media service: a Profile element in the media
 * namespace whose content type, also named Profile, belongs to the schema namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The media profile asked for.
    /// </summary>
    [XmlRoot("GetProfileResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetProfileResponse : XmlContract
    {
        private Profile profileField;

        [XmlElement(Order = 0)]
        public Profile Profile { get => profileField; set => profileField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Profile", profileField, "http://www.onvif.org/ver10/schema", "Profile");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Profile" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // ReadElementObject is given a factory that creates a new Profile, and a second
                // matching element overwrites the field.
                profileField = reader.ReadElementObject(() => new Profile());
                return true;
            }

            return false;
        }
    }
}
