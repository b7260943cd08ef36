/*
 * Builds the GotoPreset request, naming a profile, a preset within it and a nullable PTZSpeed, and
 * reads those three back. WriteXmlContent emits ProfileToken, PresetToken and Speed in that order,
 * matching Order 0, 1 and 2 on the properties. The two tokens are string elements, and Speed is an
 * object element typed as the ver10 schema PTZSpeed.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

[XmlRoot("GotoPreset", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GotoPresetRequest : XmlContract
{
    private string? profileTokenField;

    private string? presetTokenField;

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
    public string? PresetToken
    {
        get
        {
            return this.presetTokenField;
        }
        set
        {
            this.presetTokenField = value;
        }
    }

    [XmlElement(Order = 2)]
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

    public GotoPresetRequest()
    {
    }

    /// <summary>
    /// Stores the three arguments unchanged; none of them is checked here.
    /// </summary>
    public GotoPresetRequest(string? profileToken, string? presetToken, PTZSpeed? speed)
    {
        this.profileTokenField = profileToken;
        this.presetTokenField = presetToken;
        this.speedField = speed;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken",
                                  this.profileTokenField);
        writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PresetToken",
                                  this.presetTokenField);
        writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Speed", this.speedField, "http://www.onvif.org/ver10/schema",
                            "PTZSpeed");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Each case checks the PTZ WSDL namespace after matching the local name. For example, a
        // Speed element in the ver10 schema namespace reaches break and returns false, leaving
        // speedField untouched.
        switch (reader.LocalName)
        {
            case "ProfileToken":
                if (reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
                {
                    this.profileTokenField = reader.ReadElementText();
                    return true;
                }
                break;
            case "PresetToken":
                if (reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
                {
                    // The elements may arrive in any order, and a repeated PresetToken replaces
                    // the earlier value.
                    this.presetTokenField = reader.ReadElementText();
                    return true;
                }
                break;
            case "Speed":
                if (reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
                {
                    // Speed is read as a whole PTZSpeed object rather than as text.
                    this.speedField = reader.ReadElementObject(() => new PTZSpeed());
                    return true;
                }
                break;
        }

        return false;
    }
}
