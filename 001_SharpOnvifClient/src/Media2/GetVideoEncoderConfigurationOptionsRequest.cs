/*
 * Builds a request with two optional tokens, ConfigurationToken and ProfileToken, held as strings
 * in the ONVIF media ver20 namespace under the root name GetVideoEncoderConfigurationOptions.
 * WriteXmlContent emits them in Order 0 then Order 1 sequence. ReadXmlElement matches each one by
 * local name plus namespace in any order and overwrites on repeats.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot("GetVideoEncoderConfigurationOptions", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetVideoEncoderConfigurationOptionsRequest
    : XmlContract
{
    private string? configurationTokenField;

    private string? profileTokenField;

    /// <remarks />
    [XmlElement(Order = 0)]
    public string? ConfigurationToken
    {
        get => configurationTokenField;
        set => configurationTokenField = value;
    }

    /// <remarks />
    [XmlElement(Order = 1)]
    public string? ProfileToken
    {
        get => profileTokenField;
        set => profileTokenField = value;
    }

    public GetVideoEncoderConfigurationOptionsRequest()
    {
    }

    /// <summary>
    /// The arguments follow the element order: configuration token first, then profile token.
    /// </summary>
    public GetVideoEncoderConfigurationOptionsRequest(
        string? configurationToken,
        string? profileToken)
    {
        configurationTokenField = configurationToken;
        profileTokenField = profileToken;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Keep these two calls in this order so the output matches the declared Order values.
        writer.WriteElementString(
            "http://www.onvif.org/ver20/media/wsdl",
            "ConfigurationToken",
            configurationTokenField);
        writer.WriteElementString(
            "http://www.onvif.org/ver20/media/wsdl",
            "ProfileToken",
            profileTokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            // Because each case has a namespace guard, an unqualified or foreign
            // ConfigurationToken element matches no case and returns false.
            case "ConfigurationToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                configurationTokenField = reader.ReadElementText();
                return true;
            case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                profileTokenField = reader.ReadElementText();
                return true;
        }

        return false;
    }
}
