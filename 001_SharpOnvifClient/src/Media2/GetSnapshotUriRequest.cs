/*
 * Builds a request with a single profile token, written and read as a ProfileToken text element in
 * the ONVIF media ver20 namespace, under the root name GetSnapshotUri.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot("GetSnapshotUri", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetSnapshotUriRequest
    : XmlContract
{
    private string? profileTokenField;

    /// <remarks />
    [XmlElement(Order = 0)]
    public string? ProfileToken
    {
        get => profileTokenField;
        set => profileTokenField = value;
    }

    public GetSnapshotUriRequest()
    {
    }

    public GetSnapshotUriRequest(
        string? profileToken)
    {
        profileTokenField = profileToken;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString(
            "http://www.onvif.org/ver20/media/wsdl",
            "ProfileToken",
            profileTokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Both the local name and the namespace must match, otherwise nothing is read and false is
        // returned. A second ProfileToken element overwrites the first.
        if (reader.LocalName == "ProfileToken" &&
            reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            profileTokenField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
