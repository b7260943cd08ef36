/*
 * Wraps the DigitalInputConfigurationOptions object returned for
 * GetDigitalInputConfigurationOptions. WriteXmlContent writes it as a DigitalInputOptions element.
 * ReadXmlElement builds it back from the same element name in the deviceIO namespace. Any other
 * child is not handled.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetDigitalInputConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetDigitalInputConfigurationOptionsResponse : XmlContract
    {
        /// <remarks/>
        [XmlElement(Order = 0)]
        public DigitalInputConfigurationOptions DigitalInputOptions { get; set; }

        public GetDigitalInputConfigurationOptionsResponse() { }

        public GetDigitalInputConfigurationOptionsResponse(DigitalInputConfigurationOptions digitalInputOptions)
        {
            DigitalInputOptions = digitalInputOptions;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element and its type name, DigitalInputConfigurationOptions, are both in the
            // deviceIO namespace, not the ver10 schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "DigitalInputOptions", DigitalInputOptions, "http://www.onvif.org/ver10/deviceIO/wsdl", "DigitalInputConfigurationOptions");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "DigitalInputOptions" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                // A new options object is built for the reader to fill. A repeated
                // DigitalInputOptions element overwrites the earlier one.
                DigitalInputOptions = reader.ReadElementObject(() => new DigitalInputConfigurationOptions());
                return true;
            }
            else
            {
                // Unknown children are not captured, because this contract has no Any array.
                return false;
            }
        }
    }

}
