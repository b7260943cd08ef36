/*
 * Request body with a single Token element: it is written as a string and read back only when both
 * the local name and the namespace match.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential;

/// <remarks/>
[XmlRoot("DeleteCredential", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
public class DeleteCredentialRequest : XmlContract
{
    private string tokenField;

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
    /// <inheritdoc/>
    public DeleteCredentialRequest() {}
    /// <inheritdoc/>
    public DeleteCredentialRequest(string token)
    {
        this.tokenField = token;
    }
    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Token", tokenField);
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // With only one known element, a plain if takes the place of the switch used in the other
        // types. A Token in any other namespace fails this test and gets false.
        if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
        {
            this.tokenField = reader.ReadElementText();
            return true;
        }
        return false;
    }
}
