/*
 * Builds a request with a Protocol string and a ProfileToken string, both in the ONVIF media ver20
 * namespace, under the root element name GetStreamUri. Writing follows the XmlElement Order
 * values, with Protocol first. Reading accepts either element in any order.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot("GetStreamUri", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetStreamUriRequest
    : XmlContract
{
    private string? protocolField;

    private string? profileTokenField;

    /// <remarks />
    [XmlElement(Order = 0)]
    public string? Protocol
    {
        get => protocolField;
        set => protocolField = value;
    }

    /// <remarks />
    [XmlElement(Order = 1)]
    public string? ProfileToken
    {
        get => profileTokenField;
        set => profileTokenField = value;
    }

    public GetStreamUriRequest()
    {
    }

    /// <summary>
    /// The parameters follow the element order: protocol first, then profile token.
    /// </summary>
    public GetStreamUriRequest(
        string? protocol,
        string? profileToken)
    {
        protocolField = protocol;
        profileTokenField = profileToken;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString(
            "http://www.onvif.org/ver20/media/wsdl",
            "Protocol",
            protocolField);
        writer.WriteElementString(
            "http://www.onvif.org/ver20/media/wsdl",
            "ProfileToken",
            profileTokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            // Each case reassigns its field, so a repeated Protocol or ProfileToken element keeps
            // only the last text read.
            case "Protocol" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                protocolField = reader.ReadElementText();
                return true;
            case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                profileTokenField = reader.ReadElementText();
                return true;
        }

        return false;
    }
}
