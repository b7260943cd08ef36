/*
 * Wraps the single ServiceCapabilities object returned by GetServiceCapabilities and maps it to
 * XML. The Capabilities element is written with ServiceCapabilities as its type name, and reading
 * fills the field from a Capabilities child in the credential namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("GetServiceCapabilitiesResponse", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class GetServiceCapabilitiesResponse : XmlContract
    {
        private ServiceCapabilities capabilitiesField;

        [XmlElement(Order = 0)]
        public ServiceCapabilities Capabilities
        {
            get
            {
                return this.capabilitiesField;
            }
            set
            {
                this.capabilitiesField = value;
            }
        }

        public GetServiceCapabilitiesResponse()
        {
        }

        public GetServiceCapabilitiesResponse(ServiceCapabilities capabilities)
        {
            this.capabilitiesField = capabilities;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Called even when the field is null; what is written in that case depends on
            // WriteElement.
            writer.WriteElement(
                "http://www.onvif.org/ver10/credential/wsdl", "Capabilities",
                this.capabilitiesField,
                "http://www.onvif.org/ver10/credential/wsdl", "ServiceCapabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Capabilities" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                // A second Capabilities element would replace the first, because the field holds
                // one object rather than an array.
                capabilitiesField = reader.ReadElementObject(() => new ServiceCapabilities());
                return true;
            }
            
            return false;
        }
    }
}
