/*
 * Carries the profile token for a GetStatus request as one ProfileToken element in the PTZ WSDL
 * namespace, both when writing and when reading.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

[XmlRoot("GetStatus", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetStatusRequest : XmlContract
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

    public GetStatusRequest()
    {
    }

    public GetStatusRequest(string? profileToken)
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
        // A ProfileToken element in any other namespace is not taken and returns false; a repeated
        // matching element overwrites the earlier token.
        if (reader.LocalName is "ProfileToken" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            this.profileTokenField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
