/*
 * Request body carrying a credential token and an identifier type name as two string elements.
 * They are written in that order and read back by matching each child's local name and namespace.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential;

/// <remarks/>
[XmlRoot("DeleteCredentialIdentifier", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
public class DeleteCredentialIdentifierRequest : XmlContract
{
    private string credentialTokenField;

    private string credentialIdentifierTypeNameField;

    /// <remarks/>
    [XmlElement(Order=0)]
    public string CredentialToken
    {
        get
        {
            return this.credentialTokenField;
        }
        set
        {
            this.credentialTokenField = value;
        }
    }

    /// <remarks/>
    [XmlElement(Order=1)]
    public string CredentialIdentifierTypeName
    {
        get
        {
            return this.credentialIdentifierTypeNameField;
        }
        set
        {
            this.credentialIdentifierTypeNameField = value;
        }
    }
    /// <inheritdoc/>
    public DeleteCredentialIdentifierRequest() {}
    /// <inheritdoc/>
    public DeleteCredentialIdentifierRequest(string credentialToken, string credentialIdentifierTypeName)
    {
        // This two-argument constructor fills both fields at once; the parameterless one leaves
        // them null for the reader to fill.
        this.credentialTokenField = credentialToken;
        this.credentialIdentifierTypeNameField = credentialIdentifierTypeName;
    }
    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Both elements are passed to the writer on every call, in the order of their Order
        // values.
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "CredentialToken", credentialTokenField);
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifierTypeName", credentialIdentifierTypeNameField);
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "CredentialToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.credentialTokenField = reader.ReadElementText();
                return true;
            // Here the identifier type is named by a plain string, not by a nested
            // CredentialIdentifierType object as in CredentialIdentifierItem.
            case "CredentialIdentifierTypeName" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.credentialIdentifierTypeNameField = reader.ReadElementText();
                return true;
        }
        // Unrecognised children, or these names in another namespace, return false and are not
        // consumed.
        return false;
    }
}
