/*
 * Carries the profile token for a GetPresetTours request and maps it to a single ProfileToken
 * element in the PTZ WSDL namespace.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

[XmlRoot("GetPresetTours", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetPresetToursRequest : XmlContract
{
    private string? profileTokenField;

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

    public GetPresetToursRequest()
    {
    }

    public GetPresetToursRequest(string? profileToken)
    {
        this.profileTokenField = profileToken;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken",
                                  this.profileTokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Both the name and the namespace must match for the token to be taken. Any other element
        // returns false, and a repeated ProfileToken overwrites the earlier one.
        if (reader.LocalName is "ProfileToken" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            this.profileTokenField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
