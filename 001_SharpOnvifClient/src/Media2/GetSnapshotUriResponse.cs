/*
 * Holds a reply with one URI kept as a plain string, written and read as a Uri text element in the
 * ONVIF media ver20 namespace.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetSnapshotUriResponse
    : XmlContract
{
    /// <summary>
    /// WriteXmlContent and ReadXmlElement pass this value as a string. They contain no check that
    /// it is a well-formed URI, despite the anyURI DataType on the property.
    /// </summary>
    private string? uriField;

    /// <remarks />
    [XmlElement(Order = 0, DataType = "anyURI")]
    public string? Uri
    {
        get => uriField;
        set => uriField = value;
    }

    public GetSnapshotUriResponse()
    {
    }

    public GetSnapshotUriResponse(
        string? uri)
    {
        uriField = uri;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString(
            "http://www.onvif.org/ver20/media/wsdl",
            "Uri",
            uriField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Uri" &&
            reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            uriField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
