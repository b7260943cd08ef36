/*
 * Models the AddAudioClip request of the ONVIF Media2 service as an XML contract carrying a clip
 * token and an AudioClip configuration. WriteXmlContent emits Token and then Configuration in the
 * media wsdl namespace, following the Order values on the properties. ReadXmlElement fills the
 * same two fields back from incoming child elements.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlRoot("AddAudioClip", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class AddAudioClipRequest : XmlContract
{
    private string tokenField;

    private AudioClip configurationField;

    [XmlElement(Order = 0)]
    public string Token
    {
        get {
            return this.tokenField;
        }
        set {
            this.tokenField = value;
        }
    }

    [XmlElement(Order = 1)]
    public AudioClip Configuration
    {
        get {
            return this.configurationField;
        }
        set {
            this.configurationField = value;
        }
    }

    public AddAudioClipRequest() {}
    public AddAudioClipRequest(string token, AudioClip configuration)
    {
        this.tokenField = token;
        this.configurationField = configuration;
    }

    /// <summary>
    /// Writes the elements in the same sequence as their Order values, which this method never
    /// consults, so keep the two in step when adding a member.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", this.tokenField);
        writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver20/media/wsdl", "AudioClip");
    }

    /// <summary>
    /// Claims only Token and Configuration in the media namespace. A same-named element in another
    /// namespace breaks out of the switch and gets false, as does any other element.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Token":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.tokenField = reader.ReadElementText();
                    return true;
                }
                break;
            case "Configuration":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.configurationField = reader.ReadElementObject(() => new AudioClip());
                    return true;
                }
                break;
        }
        return false;
    }
}
