/*
 * Carries the node token for a PTZ GetNode request and writes or reads it as a single NodeToken
 * element in the PTZ WSDL namespace.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

[XmlRoot("GetNode", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetNodeRequest : XmlContract
{
    private string? nodeTokenField;

    [XmlElement(Order = 0)]
    public string? NodeToken
    {
        get
        {
            return this.nodeTokenField;
        }
        set
        {
            this.nodeTokenField = value;
        }
    }

    public GetNodeRequest()
    {
    }

    public GetNodeRequest(string? nodeToken)
    {
        this.nodeTokenField = nodeToken;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "NodeToken",
                                  this.nodeTokenField);
    }

    /// <summary>
    /// Returns true only for a NodeToken element in the PTZ WSDL namespace; a second such element
    /// overwrites the first, and any other element gives false.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName is "NodeToken" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            this.nodeTokenField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
