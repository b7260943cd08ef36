/*
 * Builds a request with an optional single Token and an optional list of Type strings, all in the
 * ONVIF media ver20 namespace. WriteXmlContent writes Token first, then one Type element per array
 * entry. ReadXmlElement sets Token directly and passes each Type text to reader.Append, and
 * EndXmlRead passes the type array to reader.Trim.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot("GetProfiles", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetProfilesRequest
    : XmlContract
{
    private string? tokenField;

    private string[]? typeField;

    /// <remarks />
    [XmlElement(Order = 0)]
    public string? Token
    {
        get => tokenField;
        set => tokenField = value;
    }

    /// <remarks />
    [XmlElement("Type", Order = 1)]
    public string[]? Type
    {
        get => typeField;
        set => typeField = value;
    }

    public GetProfilesRequest()
    {
    }

    public GetProfilesRequest(
        string? token,
        string[]? type)
    {
        tokenField = token;
        typeField = type;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString(
            "http://www.onvif.org/ver20/media/wsdl",
            "Token",
            tokenField);
        // A null Type array writes no Type elements. An array of two strings writes two Type
        // elements after Token.
        if (typeField is not null)
        {
            for (var i = 0; i < typeField.Length; i++)
            {
                writer.WriteElementString(
                    "http://www.onvif.org/ver20/media/wsdl",
                    "Type",
                    typeField[i]);
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Token" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                // Token holds a single value, so a repeated Token element overwrites the earlier
                // one.
                tokenField = reader.ReadElementText();
                return true;
            case "Type" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                // Each Type element makes one Append call with its text, so three Type elements
                // make three calls.
                reader.Append(
                    ref typeField,
                    reader.ReadElementText());
                return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref typeField);
    }
}
