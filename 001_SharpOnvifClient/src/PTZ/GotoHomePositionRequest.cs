/*
 * Builds the GotoHomePosition request from a profile token and a nullable PTZSpeed, and reads both
 * back. ProfileToken is written as a string element and Speed as an object element typed in the
 * ver10 schema namespace, in that order, matching the Order attributes. Reading accepts either
 * element in any order.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

[XmlRoot("GotoHomePosition", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GotoHomePositionRequest : XmlContract
{
    private string? profileTokenField;

    private PTZSpeed? speedField;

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
    public PTZSpeed? Speed
    {
        get
        {
            return this.speedField;
        }
        set
        {
            this.speedField = value;
        }
    }

    public GotoHomePositionRequest()
    {
    }

    /// <summary>
    /// Both values are stored as given; Speed may be null, and the write call then receives null
    /// for it.
    /// </summary>
    public GotoHomePositionRequest(string? profileToken, PTZSpeed? speed)
    {
        this.profileTokenField = profileToken;
        this.speedField = speed;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken",
                                  this.profileTokenField);
        writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Speed", this.speedField, "http://www.onvif.org/ver10/schema",
                            "PTZSpeed");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Dispatch is on local name, then namespace. ProfileToken is read as text and Speed as a
        // PTZSpeed object, and either name outside the PTZ WSDL namespace breaks out and returns
        // false.
        switch (reader.LocalName)
        {
            case "ProfileToken":
                if (reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
                {
                    this.profileTokenField = reader.ReadElementText();
                    return true;
                }
                break;
            case "Speed":
                if (reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
                {
                    this.speedField = reader.ReadElementObject(() => new PTZSpeed());
                    return true;
                }
                break;
        }

        return false;
    }
}
