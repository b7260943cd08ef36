/*
 * Carries the profile token for a GetPresets request, written as and read from one ProfileToken
 * element in the PTZ WSDL namespace.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

[XmlRoot("GetPresets", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetPresetsRequest : XmlContract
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

    public GetPresetsRequest()
    {
    }

    public GetPresetsRequest(string? profileToken)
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
        // Takes the token only when both the local name and the namespace match. Anything else
        // returns false, and a second ProfileToken element replaces the first value.
        if (reader.LocalName is "ProfileToken" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            this.profileTokenField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
