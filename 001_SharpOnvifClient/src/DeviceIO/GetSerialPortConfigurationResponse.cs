/*
 * Wraps the SerialPortConfiguration returned for GetSerialPortConfiguration. WriteXmlContent
 * writes it as an element of the same name. ReadXmlElement builds it back when the name and the
 * deviceIO namespace match. All other children are reported as not handled.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetSerialPortConfigurationResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetSerialPortConfigurationResponse : XmlContract
    {
        /// <remarks/>
        [XmlElement(Order = 0)]
        public SerialPortConfiguration SerialPortConfiguration { get; set; }

        public GetSerialPortConfigurationResponse() { }

        public GetSerialPortConfigurationResponse(SerialPortConfiguration serialPortConfiguration)
        {
            SerialPortConfiguration = serialPortConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element and its type name, SerialPortConfiguration, are both in the deviceIO
            // namespace, not the ver10 schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "SerialPortConfiguration", SerialPortConfiguration, "http://www.onvif.org/ver10/deviceIO/wsdl", "SerialPortConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "SerialPortConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                // A new configuration is built for each matching element, so a repeated element
                // replaces the earlier value.
                SerialPortConfiguration = reader.ReadElementObject(() => new SerialPortConfiguration());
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
