/*
 * Models the AddTTSAudioClip response, which returns only a clip token, written and read as one
 * Token text element.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlRoot("AddTTSAudioClipResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class AddTTSAudioClipResponse : XmlContract
{
    private string tokenField;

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

    public AddTTSAudioClipResponse() {}
    public AddTTSAudioClipResponse(string token)
    {
        this.tokenField = token;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", this.tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // With a single known child, one combined name and namespace test replaces the switch. Any
        // other element, or a Token in another namespace, returns false.
        if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            this.tokenField = reader.ReadElementText();
            return true;
        }
        return false;
    }
}
