/*
 * Holds the request body with one configuration token, written and read as a ConfigurationToken
 * element in the ONVIF media ver20 namespace. XmlRoot names the outer element GetOSDOptions
 * instead of the class name.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot("GetOSDOptions", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetOSDOptionsRequest
    : XmlContract
{
    private string? configurationTokenField;

    /// <remarks />
    [XmlElement(Order = 0)]
    public string? ConfigurationToken
    {
        get => configurationTokenField;
        set => configurationTokenField = value;
    }

    public GetOSDOptionsRequest()
    {
    }

    public GetOSDOptionsRequest(
        string? configurationToken)
    {
        configurationTokenField = configurationToken;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString(
            "http://www.onvif.org/ver20/media/wsdl",
            "ConfigurationToken",
            configurationTokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "ConfigurationToken" &&
            reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            // The field is simply reassigned, so a second ConfigurationToken element replaces the
            // text read from the first.
            configurationTokenField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
