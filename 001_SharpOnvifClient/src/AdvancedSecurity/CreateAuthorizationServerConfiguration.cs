/*
 * Defines the request and response messages for creating an authorization server configuration.
 * The request wraps one configuration data object under a Configuration element, and the response
 * carries a single Token string. Each class has a parameterless constructor, as XML serialisation
 * needs, and one that sets its only field. Neither class overrides the type name or namespace, and
 * both refuse any element other than their own.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

/// <summary>
/// The root element name drops the Request suffix that the class name has.
/// </summary>
[XmlRoot("CreateAuthorizationServerConfiguration", Namespace=
"http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class CreateAuthorizationServerConfigurationRequest : XmlContract
{    
    private AuthorizationServerConfigurationData configurationField;

    [XmlElement(Order=0)]
    public AuthorizationServerConfigurationData Configuration { 
        get {
            return this.configurationField;
        }
        set {
            this.configurationField = value;
        }
    }

    public CreateAuthorizationServerConfigurationRequest()
    {
    }

    /// <summary>
    /// Stores the given object as is; the constructor performs no null check.
    /// </summary>
    public CreateAuthorizationServerConfigurationRequest(AuthorizationServerConfigurationData configuration)
    {
        this.configurationField = configuration;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", nameof(AuthorizationServerConfigurationData));
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
        {
            // The data object is built through the factory and filled by ReadElementObject; if
            // Configuration appears twice, the later one replaces the earlier by assignment.
            this.configurationField = reader.ReadElementObject(() => new AuthorizationServerConfigurationData());
            return true;
        }

        return false;
    }
}

[XmlRoot("CreateAuthorizationServerConfigurationResponse", Namespace=
"http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class CreateAuthorizationServerConfigurationResponse : XmlContract
{    
    private string tokenField;

    [XmlElement(Order=0)]
    public string Token { 
        get {
            return this.tokenField;
        }
        set {
            this.tokenField = value;
        }
    }

    public CreateAuthorizationServerConfigurationResponse()
    {
    }

    public CreateAuthorizationServerConfigurationResponse(string token)
    {
        this.tokenField = token;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Token", this.tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Name and namespace must both match; a Token element in another namespace returns false.
        if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
        {
            this.tokenField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
