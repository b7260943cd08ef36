/*
 * Bodies for the service-capabilities query. The request has no fields and no XML content of its
 * own. The response wraps a single ServiceCapabilities object, written and read under the element
 * name Capabilities.
 */
using System.Xml;
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AuthenticationBehavior
{
    /// <summary>
    /// With no overrides, this class adds no child elements, and the request body is just its root
    /// element.
    /// </summary>
    [XmlRoot("GetServiceCapabilities", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetServiceCapabilitiesRequest : XmlContract
    {
    }

    [XmlRoot("GetServiceCapabilitiesResponse", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetServiceCapabilitiesResponse : XmlContract
    {
        private ServiceCapabilities capabilitiesField;

        [XmlElement(Order = 0)]
        public ServiceCapabilities Capabilities
        {
            get { return capabilitiesField; }
            set { capabilitiesField = value; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is named Capabilities but its schema type is passed as
            // ServiceCapabilities, so the last pair of arguments differs from the element name.
            writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Capabilities", capabilitiesField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "ServiceCapabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Capabilities" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                // This is a single field rather than an array, so a second Capabilities element
                // would replace the first.
                this.capabilitiesField = reader.ReadElementObject(() => new ServiceCapabilities());

                return true;
            }

            return false;
        }

        public GetServiceCapabilitiesResponse()
        {
        }

        public GetServiceCapabilitiesResponse(ServiceCapabilities capabilities)
        {
            this.capabilitiesField = capabilities;
        }
    }
}
