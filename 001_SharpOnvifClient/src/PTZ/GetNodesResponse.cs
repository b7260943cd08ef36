/*
 * Holds every PTZNode listed in a GetNodesResponse. Writing loops over the array and calls
 * WriteElement once per entry, and does nothing when the array is null. Reading passes each
 * matching element to the reader's Append with the field by ref, so repeated elements all go to
 * the same array. EndXmlRead calls Trim on that field after the last child.
 */
namespace SharpOnvifClient.PTZ;

using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

[XmlRoot("GetNodesResponse", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetNodesResponse : XmlContract
{
    private PTZNode[]? pTZNodeField;

    [XmlElement("PTZNode", Order = 0)]
    public PTZNode[]? PTZNode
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

    public GetNodesResponse()
    {
    }

    public GetNodesResponse(PTZNode[]? pTZNode)
    {
        this.pTZNodeField = pTZNode;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (this.pTZNodeField != null)
            for (int i = 0; i < this.pTZNodeField.Length; i++)
                writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PTZNode", this.pTZNodeField[i],
                                    "http://www.onvif.org/ver10/schema", "PTZNode");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Other names, or PTZNode in another namespace, return false and are not read here.
        if (reader.LocalName is "PTZNode" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            reader.Append(ref this.pTZNodeField, reader.ReadElementObject(() => new PTZNode()));
            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.pTZNodeField);
    }
}
