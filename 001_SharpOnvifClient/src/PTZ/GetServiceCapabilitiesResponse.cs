/*
 * Holds the PTZ service Capabilities and maps them to one Capabilities element. Unlike the other
 * responses here, both the element and its type name are in the PTZ WSDL namespace rather than the
 * ver10 schema namespace.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

[XmlRoot("GetServiceCapabilitiesResponse", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetServiceCapabilitiesResponse : XmlContract
{
    private Capabilities? capabilitiesField;

    [XmlElement(Order = 0)]
    public Capabilities? Capabilities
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

    public GetServiceCapabilitiesResponse(Capabilities? capabilities)
    {
        this.capabilitiesField = capabilities;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Capabilities", this.capabilitiesField,
                            "http://www.onvif.org/ver20/ptz/wsdl", "Capabilities");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName is "Capabilities" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            // The global:: qualified name fixes the type to SharpOnvifClient.PTZ.Capabilities,
            // whatever else is in scope, including this class's own Capabilities property.
            this.capabilitiesField = reader.ReadElementObject(() => new global::SharpOnvifClient.PTZ.Capabilities());
            return true;
        }

        return false;
    }
}
