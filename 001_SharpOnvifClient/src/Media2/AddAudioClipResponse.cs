/*
 * Models the AddAudioClip response: a clip token, an upload URI string and an expiry time. All
 * three are written as text elements in declaration order and read back by local name and
 * namespace. The expiry is converted between DateTime and text through the writer's ToXml and the
 * reader's ToDateTime.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlRoot("AddAudioClipResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class AddAudioClipResponse : XmlContract
{
    private string tokenField;

    private string uploadUriField;

    /// <summary>
    /// A value type with no Specified flag, so WriteXmlContent always emits ExpiryTime, even when
    /// it still holds default(DateTime).
    /// </summary>
    private System.DateTime expiryTimeField;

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

    /// <summary>
    /// Marked anyURI for the serializer but stored and moved as plain text; neither the writer nor
    /// the reader here parses or checks it as a URI.
    /// </summary>
    [XmlElement(Order = 1, DataType = "anyURI")]
    public string UploadUri
    {
        get {
            return this.uploadUriField;
        }
        set {
            this.uploadUriField = value;
        }
    }

    [XmlElement(Order = 2)]
    public System.DateTime ExpiryTime
    {
        get {
            return this.expiryTimeField;
        }
        set {
            this.expiryTimeField = value;
        }
    }

    public AddAudioClipResponse() {}
    public AddAudioClipResponse(string token, string uploadUri, DateTime expiryTime)
    {
        this.tokenField = token;
        this.uploadUriField = uploadUri;
        this.expiryTimeField = expiryTime;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", this.tokenField);
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "UploadUri", this.uploadUriField);
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ExpiryTime", writer.ToXml(this.expiryTimeField));
    }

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
            case "UploadUri":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.uploadUriField = reader.ReadElementText();
                    return true;
                }
                break;
            // The element text goes through reader.ToDateTime, so unlike the two string fields
            // this value is converted rather than stored exactly as read.
            case "ExpiryTime":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.expiryTimeField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                }
                break;
        }
        return false;
    }
}
