/*
 * Wraps the Capabilities object returned by the deviceIO GetServiceCapabilities call.
 * WriteXmlContent writes it as a Capabilities element. ReadXmlElement builds it back when the name
 * and the deviceIO namespace match. No other child is handled.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetServiceCapabilitiesResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetServiceCapabilitiesResponse : XmlContract
    {
        /// <remarks/>
        [XmlElement(Order = 0)]
        public Capabilities Capabilities { get; set; }

        public GetServiceCapabilitiesResponse() { }

        public GetServiceCapabilitiesResponse(Capabilities capabilities)
        {
            Capabilities = capabilities;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element and its type name, Capabilities, are both in the deviceIO namespace.
            writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "Capabilities", Capabilities, "http://www.onvif.org/ver10/deviceIO/wsdl", "Capabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Capabilities" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                // A fresh Capabilities is built for the reader to fill, and a repeated element
                // overwrites the earlier one.
                Capabilities = reader.ReadElementObject(() => new Capabilities());
                return true;
            }
            else
            {
                // Unknown children are not captured.
                return false;
            }
        }
    }

}
