/*
 * Holds the replay URI a device answers with, kept as a plain string although it is declared as
 * anyURI.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Replay;

[XmlRoot("GetReplayUriResponse", Namespace = ReplayNamespaces.Wsdl)]
public class GetReplayUriResponse : XmlContract
{
    [XmlElement(Order = 0, DataType = "anyURI")]
    public string Uri { get; set; }

    public GetReplayUriResponse()
    {
    }

    public GetReplayUriResponse(string uri)
    {
        Uri = uri;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The URI is written as element text with no object typing, so reading it back with
        // ReadElementText round-trips it.
        writer.WriteElementString(ReplayNamespaces.Wsdl, "Uri", Uri);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName != "Uri" || reader.NamespaceUri != ReplayNamespaces.Wsdl)
        {
            return false;
        }

        Uri = reader.ReadElementText();
        return true;
    }
}
