/*
 * Carries the serial port token for the deviceIO GetSerialPortConfigurationOptions request.
 * WriteXmlContent writes SerialPortToken as a single deviceIO element. ReadXmlElement reads it
 * back from an element with that same name and namespace. There is no capture of extra elements,
 * so other children are left unhandled.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetSerialPortConfigurationOptions", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetSerialPortConfigurationOptionsRequest : XmlContract
    {
        /// <remarks/>
        [XmlElement(Order = 0)]
        public string SerialPortToken { get; set; }

        public GetSerialPortConfigurationOptionsRequest() { }

        /// <summary>
        /// Only stores the token; no validation is done.
        /// </summary>
        public GetSerialPortConfigurationOptionsRequest(string serialPortToken)
        {
            SerialPortToken = serialPortToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written even when the token is null; the outcome then depends on WriteElementString.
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
                // Other children are reported as not handled.
                return false;
            }
        }
    }

}
