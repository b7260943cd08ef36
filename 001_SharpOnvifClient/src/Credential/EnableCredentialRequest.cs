/*
 * Request body with the same shape as the disable request: a Token string and a Reason string.
 * They are written in that order and matched on read by local name and namespace.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential;

/// <remarks/>
[XmlRoot("EnableCredential", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
public class EnableCredentialRequest : XmlContract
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
    public EnableCredentialRequest() {}
    /// <inheritdoc/>
    public EnableCredentialRequest(string token, string reason)
    {
        // The parameterless constructor leaves both fields null; this one sets them together so
        // the request is ready to write.
        this.tokenField = token;
        this.reasonField = reason;
    }
    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Token", tokenField);
        // Reason is written after Token, matching Order 0 and Order 1 on the properties.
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
        // An element not matched above is reported as not consumed, including Token or Reason from
        // another namespace.
        return false;
    }
}
