/*
 * Carries the serial port token for the deviceIO GetSerialPortConfiguration request.
 * WriteXmlContent writes SerialPortToken as one deviceIO element. ReadXmlElement reads it back
 * from the same name and namespace. No extra elements are kept, and other children go unhandled.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetSerialPortConfiguration", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetSerialPortConfigurationRequest : XmlContract
    {
        /// <remarks/>
        [XmlElement(Order = 0)]
        public string SerialPortToken { get; set; }

        public GetSerialPortConfigurationRequest() { }

        /// <summary>
        /// Only stores the token; no validation is done.
        /// </summary>
        public GetSerialPortConfigurationRequest(string serialPortToken)
        {
            SerialPortToken = serialPortToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written even when the token is null; WriteElementString decides the output then.
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "SerialPortToken", SerialPortToken);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match.
            if (reader.LocalName == "SerialPortToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                SerialPortToken = reader.ReadElementText();
                return true;
            }
            else
            {
                // Any other child is reported as not handled.
                return false;
            }
        }
    }
}
