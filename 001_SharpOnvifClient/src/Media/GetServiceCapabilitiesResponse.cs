/*
 * Carries the media service capabilities as a single Capabilities element. Unlike the other media
 * responses, both the element and its Capabilities type are in the media namespace rather than the
 * schema namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The capabilities of the media service.
    /// </summary>
    [XmlRoot("GetServiceCapabilitiesResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetServiceCapabilitiesResponse : XmlContract
    {
        private Capabilities capabilitiesField;

        [XmlElement(Order = 0)]
        public Capabilities Capabilities { get => capabilitiesField; set => capabilitiesField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Capabilities", capabilitiesField, "http://www.onvif.org/ver10/media/wsdl", "Capabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Capabilities" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // Each matching element replaces the field with a newly read Capabilities object;
                // any other element returns false.
                capabilitiesField = reader.ReadElementObject(() => new Capabilities());
                return true;
            }

            return false;
        }
    }
}
