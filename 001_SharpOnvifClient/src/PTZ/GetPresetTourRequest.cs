/*
 * Builds the GetPresetTour request, which names a preset tour within a profile, and reads its two
 * string elements back. ProfileToken is written first and PresetTourToken second, in line with the
 * Order attributes, while reading takes them in any order.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

[XmlRoot("GetPresetTour", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetPresetTourRequest : XmlContract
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

    public GetPresetTourRequest()
    {
    }

    /// <summary>
    /// Stores both tokens unchanged, so a null token reaches WriteElementString as null.
    /// </summary>
    public GetPresetTourRequest(string? profileToken, string? presetTourToken)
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
        // Matching goes on local name first, and only then on the PTZ WSDL namespace. For example,
        // a PresetTourToken element from the ver10 schema namespace hits break and gives false,
        // leaving the field as it was.
        switch (reader.LocalName)
        {
            case "ProfileToken":
                if (reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
                {
                    this.profileTokenField = reader.ReadElementText();
                    return true;
                }
                break;
            case "PresetTourToken":
                if (reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
                {
                    // A later PresetTourToken element replaces the value read from an earlier one.
                    this.presetTourTokenField = reader.ReadElementText();
                    return true;
                }
                break;
        }

        return false;
    }
}
