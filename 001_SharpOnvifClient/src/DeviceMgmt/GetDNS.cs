/*
 * Defines the empty request and the response that carries a single DNSInformation object. The
 * response writes it as a DNSInformation element in the device namespace, typed from the schema
 * namespace. It reads the object back by having ReadElementObject fill a new instance from the
 * factory.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetDNS", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDNSRequest : XmlContract
    {
        public GetDNSRequest()
        {
        }
    }

    [XmlRoot("GetDNSResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDNSResponse : XmlContract
    {
        [XmlElement(Order = 0)]
        public DNSInformation DNSInformation { get; set; }

        public GetDNSResponse()
        {
        }

        public GetDNSResponse(DNSInformation dNSInformation)
        {
            this.DNSInformation = dNSInformation;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "DNSInformation", this.DNSInformation, "http://www.onvif.org/ver10/schema", "DNSInformation");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "DNSInformation" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // Reading replaces any earlier object instead of merging with it, so a repeated
                // element keeps only the last one.
                this.DNSInformation = reader.ReadElementObject<DNSInformation>(() => new DNSInformation());
                return true;
            }
            return false;
        }
    }
}
