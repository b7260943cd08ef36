/*
 * Holds the four text values of a storage configuration's renewal data and converts them to and
 * from XML elements in the ONVIF device namespace. WriteXmlContent emits the elements in the order
 * given by their XmlElement Order values. ReadXmlElement fills the matching field only when both
 * the current element's local name and its namespace match.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

public class StorageConfigurationDataConfigurationRenewal : XmlContract
{
    /// <summary>
    /// The fields back the public properties directly and nothing checks them, so RenewalEndpoint
    /// holds whatever text was read even though it is tagged anyURI.
    /// </summary>
    private string renewalEndpointField;
    private string authorizationServerField;
    private string certPathValidationPolicyIDField;
    private string errorField;

    [XmlElement(Order = 0, DataType = "anyURI")]
    public string RenewalEndpoint
    {
        get => renewalEndpointField;
        set => renewalEndpointField = value;
    }

    [XmlElement(Order = 1)]
    public string AuthorizationServer
    {
        get => authorizationServerField;
        set => authorizationServerField = value;
    }

    [XmlElement(Order = 2)]
    public string CertPathValidationPolicyID
    {
        get => certPathValidationPolicyIDField;
        set => certPathValidationPolicyIDField = value;
    }

    [XmlElement(Order = 3)]
    public string Error
    {
        get => errorField;
        set => errorField = value;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Each element is written on every call, whether or not its field was set; the order
        // RenewalEndpoint, AuthorizationServer, CertPathValidationPolicyID, Error follows Order 0
        // to 3.
        writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "RenewalEndpoint", renewalEndpointField);
        writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "AuthorizationServer", authorizationServerField);
        writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "CertPathValidationPolicyID", certPathValidationPolicyIDField);
        writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Error", errorField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Elements can arrive in any order because each case checks only name and namespace. A
        // repeated element overwrites the earlier value, and any other element returns false,
        // including a known name in another namespace.
        switch (reader.LocalName)
        {
            case "RenewalEndpoint" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                this.renewalEndpointField = reader.ReadElementText();
                return true;
            case "AuthorizationServer" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                this.authorizationServerField = reader.ReadElementText();
                return true;
            case "CertPathValidationPolicyID" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                this.certPathValidationPolicyIDField = reader.ReadElementText();
                return true;
            case "Error" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                this.errorField = reader.ReadElementText();
                return true;
            default:
                return false;
        }
    }
}
