/*
 * Builds the GetPresetTourOptions request from a profile token and a preset tour token, and reads
 * the same two elements back. WriteXmlContent always writes ProfileToken before PresetTourToken,
 * matching the Order values on the properties, while ReadXmlElement accepts the two in either
 * order.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

[XmlRoot("GetPresetTourOptions", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetPresetTourOptionsRequest : XmlContract
{
    private string? profileTokenField;

    private string? presetTourTokenField;

    [XmlElement(Order = 0)]
    public string? ProfileToken
    {
        get
        {
            return this.profileTokenField;
        }
        set
        {
            this.profileTokenField = value;
        }
    }

    [XmlElement(Order = 1)]
    public string? PresetTourToken
    {
        get
        {
            return this.presetTourTokenField;
        }
        set
        {
            this.presetTourTokenField = value;
        }
    }

    public GetPresetTourOptionsRequest()
    {
    }

    /// <summary>
    /// Takes both tokens as given; nothing here checks them for null or empty.
    /// </summary>
    public GetPresetTourOptionsRequest(string? profileToken, string? presetTourToken)
    {
        this.profileTokenField = profileToken;
        this.presetTourTokenField = presetTourToken;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken",
                                  this.profileTokenField);
        writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PresetTourToken",
                                  this.presetTourTokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // The switch picks the field by local name and then checks the PTZ WSDL namespace; a known
        // name in any other namespace falls through to break and returns false, as does an unknown
        // name.
        switch (reader.LocalName)
        {
            case "ProfileToken":
                if (reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
                {
                    // A repeated ProfileToken element overwrites the earlier value rather than
                    // failing.
                    this.profileTokenField = reader.ReadElementText();
                    return true;
                }
                break;
            case "PresetTourToken":
                if (reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
                {
                    this.presetTourTokenField = reader.ReadElementText();
                    return true;
                }
                break;
        }

        return false;
    }
}
