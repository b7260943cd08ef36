/*
 * Holds the device service capabilities returned in <GetServiceCapabilitiesResponse> as one
 * DeviceServiceCapabilities object. WriteXmlContent places it under a <Capabilities> child, and
 * ReadXmlElement creates a new object for that child through ReadElementObject. This type adds
 * only the element name and namespaces around the nested content.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetServiceCapabilitiesResponse&gt;.</summary>
    [XmlRoot("GetServiceCapabilitiesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetServiceCapabilitiesResponse : XmlContract
    {
        private DeviceServiceCapabilities capabilitiesField;

        /// <summary>Provides element access to &lt;Capabilities&gt;.</summary>
        [XmlElement(Order = 0)]
        public DeviceServiceCapabilities Capabilities
        {
            get
            {
                return capabilitiesField;
            }
            set
            {
                capabilitiesField = value;
            }
        }

        /// <summary>Initializes a new instance of GetServiceCapabilitiesResponse.</summary>
        public GetServiceCapabilitiesResponse()
        {
        }

        /// <summary>Initializes a new instance of GetServiceCapabilitiesResponse with specified property values.</summary>
        public GetServiceCapabilitiesResponse(DeviceServiceCapabilities capabilities)
        {
            capabilitiesField = capabilities;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Unlike the replies typed in the schema namespace, both the element and its type pair
            // use the device wsdl namespace, and the type name DeviceServiceCapabilities differs
            // from the element name Capabilities.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Capabilities", capabilitiesField, "http://www.onvif.org/ver10/device/wsdl", "DeviceServiceCapabilities");
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "Capabilities") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // Reading matches on the element name Capabilities, not the type name. A repeated
                // Capabilities child replaces the earlier object.
                capabilitiesField = reader.ReadElementObject(() => new DeviceServiceCapabilities());
                return true;
            }

            return false;
        }
    }
}
