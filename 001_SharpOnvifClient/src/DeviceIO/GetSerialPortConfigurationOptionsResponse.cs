/*
 * Wraps the SerialPortConfigurationOptions returned for GetSerialPortConfigurationOptions.
 * WriteXmlContent writes it as a SerialPortOptions element. ReadXmlElement builds it back from
 * that element in the deviceIO namespace. No other child is handled.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetSerialPortConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetSerialPortConfigurationOptionsResponse : XmlContract
    {
        /// <remarks/>
        [XmlElement(Order = 0)]
        public SerialPortConfigurationOptions SerialPortOptions { get; set; }

        public GetSerialPortConfigurationOptionsResponse() { }

        public GetSerialPortConfigurationOptionsResponse(SerialPortConfigurationOptions serialPortOptions)
        {
            SerialPortOptions = serialPortOptions;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element and its type name, SerialPortConfigurationOptions, are both in the
            // deviceIO namespace.
            writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "SerialPortOptions", SerialPortOptions, "http://www.onvif.org/ver10/deviceIO/wsdl", "SerialPortConfigurationOptions");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "SerialPortOptions" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                // A new options object is built for each matching element. A repeated
                // SerialPortOptions element overwrites the earlier one.
                SerialPortOptions = reader.ReadElementObject(() => new SerialPortConfigurationOptions());
                return true;
            }
            else
            {
                // Unknown children are not captured, because there is no Any array here.
                return false;
            }
        }
    }

}
