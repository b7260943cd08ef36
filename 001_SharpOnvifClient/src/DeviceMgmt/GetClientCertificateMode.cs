/*
 * Defines the empty request and the response that reports, as one boolean, whether client
 * certificate mode is enabled. The flag is written as text through writer.ToXml and read back
 * through reader.ToBoolean. Because it is non-nullable, it is written even when false, and it
 * stays false when the element is missing on read.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetClientCertificateMode", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetClientCertificateModeRequest : XmlContract
    {
        public GetClientCertificateModeRequest()
        {
        }
    }

    [XmlRoot("GetClientCertificateModeResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetClientCertificateModeResponse : XmlContract
    {
        [XmlElement(Order = 0)]
        public bool Enabled { get; set; }

        public GetClientCertificateModeResponse()
        {
        }

        public GetClientCertificateModeResponse(bool enabled)
        {
            this.Enabled = enabled;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Enabled", writer.ToXml(this.Enabled));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // An Enabled element in any other namespace is not claimed, and the method returns
            // false.
            if (reader.LocalName == "Enabled" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                this.Enabled = reader.ToBoolean(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }
}
