/*
 * Request body naming one credential token and a list of access profile tokens. Writing emits the
 * credential token and then one AccessProfileToken element per array entry. Reading appends each
 * AccessProfileToken element to the array as it appears, and EndXmlRead hands the array to Trim.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential;

/// <remarks/>
[XmlRoot("DeleteCredentialAccessProfiles", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
public class DeleteCredentialAccessProfilesRequest : XmlContract
{
    private string credentialTokenField;

    private string[] accessProfileTokenField;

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
    [XmlElement("AccessProfileToken", Order=1)]
    public string[] AccessProfileToken
    {
        get
        {
            return this.accessProfileTokenField;
        }
        set
        {
            this.accessProfileTokenField = value;
        }
    }
    /// <inheritdoc/>
    public DeleteCredentialAccessProfilesRequest() {}
    /// <inheritdoc/>
    public DeleteCredentialAccessProfilesRequest(string credentialToken, string[] accessProfileToken)
    {
        this.credentialTokenField = credentialToken;
        // The caller's array is stored by reference, not copied, so later changes to that array
        // show up in the written request.
        this.accessProfileTokenField = accessProfileToken;
    }
    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "CredentialToken", credentialTokenField);
        // A null array writes no AccessProfileToken elements. For example, the tokens p1 and p2
        // give two sibling elements in that order.
        if (accessProfileTokenField != null)
        {
            for (int i = 0; i < accessProfileTokenField.Length; i++)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "AccessProfileToken", accessProfileTokenField[i]);
            }
        }
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "CredentialToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.credentialTokenField = reader.ReadElementText();
                return true;
            case "AccessProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                // Each repeated element adds one entry to the array, so the array keeps the order
                // of the elements.
                reader.Append(ref accessProfileTokenField, reader.ReadElementText());
                return true;
        }
        // Any other child is reported as not consumed.
        return false;
    }

    /// <inheritdoc/>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref accessProfileTokenField);
    }
}
