/*
 * Builds a request with two optional tokens, OSDToken and ConfigurationToken, both kept as plain
 * strings in the ONVIF media ver20 namespace. WriteXmlContent emits them in the order of their
 * XmlElement Order values. ReadXmlElement accepts them in any order.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot("GetOSDs", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetOSDsRequest
    : XmlContract
{
    private string? oSDTokenField;

    private string? configurationTokenField;

    /// <remarks />
    [XmlElement(Order = 0)]
    public string? OSDToken
    {
        get => oSDTokenField;
        set => oSDTokenField = value;
    }

    /// <remarks />
    [XmlElement(Order = 1)]
    public string? ConfigurationToken
    {
        get => configurationTokenField;
        set => configurationTokenField = value;
    }

    public GetOSDsRequest()
    {
    }

    /// <summary>
    /// The arguments follow the element order: the OSD token first, then the configuration token.
    /// </summary>
    public GetOSDsRequest(
        string? oSDToken,
        string? configurationToken)
    {
        oSDTokenField = oSDToken;
        configurationTokenField = configurationToken;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // OSDToken is written before ConfigurationToken to match Order 0 and Order 1. Swapping
        // these two calls would change the element order in the output.
        writer.WriteElementString(
            "http://www.onvif.org/ver20/media/wsdl",
            "OSDToken",
            oSDTokenField);
        writer.WriteElementString(
            "http://www.onvif.org/ver20/media/wsdl",
            "ConfigurationToken",
            configurationTokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            // Because of the when guard, a same-named element from another namespace matches
            // neither case and reaches return false without being read.
            case "OSDToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                oSDTokenField = reader.ReadElementText();
                return true;
            case "ConfigurationToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                configurationTokenField = reader.ReadElementText();
                return true;
        }

        return false;
    }
}
