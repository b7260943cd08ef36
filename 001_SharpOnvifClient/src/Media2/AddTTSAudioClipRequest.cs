/*
 * Models the AddTTSAudioClip request, which carries a token, an AudioClip configuration and a
 * TTSAudio configuration. Writing emits Token, Configuration and TTSConfiguration in that order.
 * Each nested object is written through WriteElement with its schema type name. Reading builds
 * each nested object through ReadElementObject, given a factory for its type.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlRoot("AddTTSAudioClip", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class AddTTSAudioClipRequest : XmlContract
{
    private string tokenField;

    private AudioClip configurationField;

    private TTSAudio tTSConfigurationField;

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

    [XmlElement(Order = 2)]
    public TTSAudio TTSConfiguration
    {
        get {
            return this.tTSConfigurationField;
        }
        set {
            this.tTSConfigurationField = value;
        }
    }

    public AddTTSAudioClipRequest() {}
    public AddTTSAudioClipRequest(string token, AudioClip configuration, TTSAudio tTSConfiguration)
    {
        this.tokenField = token;
        this.configurationField = configuration;
        this.tTSConfigurationField = tTSConfiguration;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", this.tokenField);
        writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver20/media/wsdl", "AudioClip");
        // Nested objects are written with an explicit type name and namespace, here TTSAudio in
        // the media namespace. These must match the type the reader constructs for the same
        // element.
        writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "TTSConfiguration", this.tTSConfigurationField, "http://www.onvif.org/ver20/media/wsdl", "TTSAudio");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Token":
                // Matching needs both the local name and the media namespace; a Token in any other
                // namespace breaks out and the method returns false.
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
            // ReadElementObject is given a factory that creates the TTSAudio instance for this
            // element, and its result replaces whatever the field held.
            case "TTSConfiguration":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.tTSConfigurationField = reader.ReadElementObject(() => new TTSAudio());
                    return true;
                }
                break;
        }
        return false;
    }
}
