/*
 * Request body carrying a credential token and a reason string. They are written in that order and
 * read back by matching each child element's local name and namespace.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential;

/// <remarks/>
[XmlRoot("DisableCredential", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
public class DisableCredentialRequest : XmlContract
{
    private string tokenField;

    private string reasonField;

    /// <remarks/>
    [XmlElement(Order=0)]
    public string Token
    {
        get
        {
            return this.tokenField;
        }
        set
        {
            this.tokenField = value;
        }
    }

    /// <remarks/>
    [XmlElement(Order=1)]
    public string Reason
    {
        get
        {
            return this.reasonField;
        }
        set
        {
            this.reasonField = value;
        }
    }
    /// <inheritdoc/>
    public DisableCredentialRequest() {}
    /// <inheritdoc/>
    public DisableCredentialRequest(string token, string reason)
    {
        // Both values are stored as given; a null reason is passed to WriteElementString as it is.
        this.tokenField = token;
        this.reasonField = reason;
    }
    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Token", tokenField);
        // Reason comes after Token to match the Order values on the properties.
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Reason", reasonField);
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Token" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.tokenField = reader.ReadElementText();
                return true;
            case "Reason" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.reasonField = reader.ReadElementText();
                return true;
        }
        // Any child other than Token or Reason in the credential namespace gets false.
        return false;
    }
}
