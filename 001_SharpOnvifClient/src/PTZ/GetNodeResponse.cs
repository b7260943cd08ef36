/*
 * Holds the single PTZNode returned by GetNode and maps it to one PTZNode element in the PTZ WSDL
 * namespace, whose type is named in the ver10 schema namespace.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

[XmlRoot("GetNodeResponse", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetNodeResponse : XmlContract
{
    private PTZNode? pTZNodeField;

    [XmlElement(Order = 0)]
    public PTZNode? PTZNode
    {
        get
        {
            return this.pTZNodeField;
        }
        set
        {
            this.pTZNodeField = value;
        }
    }

    public GetNodeResponse()
    {
    }

    public GetNodeResponse(PTZNode? pTZNode)
    {
        this.pTZNodeField = pTZNode;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PTZNode", this.pTZNodeField,
                            "http://www.onvif.org/ver10/schema", "PTZNode");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Only this name and namespace pair is consumed; the node comes from ReadElementObject
        // with a new PTZNode as its instance and replaces any earlier value.
        if (reader.LocalName is "PTZNode" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            this.pTZNodeField = reader.ReadElementObject(() => new PTZNode());
            return true;
        }

        return false;
    }
}
