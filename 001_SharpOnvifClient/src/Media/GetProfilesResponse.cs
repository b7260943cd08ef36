/*
 * Carries the device's media profiles as an array, each written as its own Profiles element.
 * Reading adds one Profile per matching element through reader.Append, and EndXmlRead hands the
 * array to reader.Trim.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Every media profile of the device, one Profiles element each.
    /// </summary>
    [XmlRoot("GetProfilesResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetProfilesResponse : XmlContract
    {
        private Profile[] profilesField;

        [XmlElement("Profiles", Order = 0)]
        public Profile[] Profiles { get => profilesField; set => profilesField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array emits nothing; four profiles yield four Profiles elements in array
            // order.
            if (profilesField != null)
            {
                foreach (Profile item in profilesField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Profiles", item, "http://www.onvif.org/ver10/schema", "Profile");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Profiles" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                reader.Append(ref profilesField, reader.ReadElementObject(() => new Profile()));
                return true;
            }

            // Other elements, including a Profiles element in a foreign namespace, return false
            // and are not stored.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref profilesField);
        }
    }
}
