/*
 * Holds the SerialPort array returned by GetSerialPorts. Writing emits one SerialPort element for
 * each entry. Reading builds a new SerialPort for each matching deviceIO element and adds it to
 * _serialPort through reader.Append. EndXmlRead passes the array to reader.Trim, so the array
 * should be used only after reading completes.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetSerialPortsResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetSerialPortsResponse : XmlContract
    {
        /// <summary>
        /// Backing field that reader.Append and reader.Trim take by ref.
        /// </summary>
        private SerialPort[] _serialPort;

        /// <remarks/>
        [XmlElement("SerialPort", Order = 0)]
        public SerialPort[] SerialPort { get { return _serialPort; } set { _serialPort = value; } }

        public GetSerialPortsResponse() { }

        public GetSerialPortsResponse(SerialPort[] serialPort)
        {
            SerialPort = serialPort;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Null and empty arrays both write no elements.
            if (SerialPort != null)
            {
                foreach (var serialPort in SerialPort)
                {
                    // Both the element and its type name, SerialPort, are in the deviceIO
                    // namespace, and each entry becomes its own sibling.
                    writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "SerialPort", serialPort, "http://www.onvif.org/ver10/deviceIO/wsdl", "SerialPort");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "SerialPort" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                // Each matching element gives one new SerialPort, which is added to the array.
                reader.Append(ref _serialPort, reader.ReadElementObject(() => new SerialPort()));
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs after the last child has been read.
            reader.Trim(ref _serialPort);
        }
    }

}
