/*
 * Holds the advanced security service's capability set and converts it to and from XML through the
 * XmlContract hooks. Five known child elements map to fields that the public properties, the write
 * method and the read method all share. The write method emits them in the same order as the Order
 * values on the properties. Any child element not matched by both name and namespace, and every
 * attribute, goes into one of two catch-all arrays instead of being dropped, so a read followed by
 * a write carries unknown content along. When reading ends, both arrays are passed to Trim.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

[XmlType(Namespace=
"http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class Capabilities : XmlContract
{    
    private KeystoreCapabilities keystoreCapabilitiesField;    
    private TLSServerCapabilities tLSServerCapabilitiesField;    
    private Dot1XCapabilities dot1XCapabilitiesField;    
    private AuthorizationServerConfigurationCapabilities authorizationServerField;    
    private MediaSigningCapabilities mediaSigningField;    
    /// <summary>
    /// Collects unrecognised child elements; the default branch of ReadXmlElement fills it, and it
    /// is written last, after the five known elements.
    /// </summary>
    private XmlElement[] anyField;    
    /// <summary>
    /// Collects every attribute on the element, because ReadXmlAttribute recognises none by name.
    /// </summary>
    private XmlAttribute[] anyAttrField;

    [XmlElement(Order=0)]
    public KeystoreCapabilities KeystoreCapabilities { 
        get {
            return this.keystoreCapabilitiesField;
        }
        set {
            this.keystoreCapabilitiesField = value;
        }
    }

    [XmlElement(Order=1)]
    public TLSServerCapabilities TLSServerCapabilities { 
        get {
            return this.tLSServerCapabilitiesField;
        }
        set {
            this.tLSServerCapabilitiesField = value;
        }
    }

    [XmlElement(Order=2)]
    public Dot1XCapabilities Dot1XCapabilities { 
        get {
            return this.dot1XCapabilitiesField;
        }
        set {
            this.dot1XCapabilitiesField = value;
        }
    }
    
    [XmlElement(Order=3)]
    public AuthorizationServerConfigurationCapabilities AuthorizationServer { 
        get {
            return this.authorizationServerField;
        }
        set {
            this.authorizationServerField = value;
        }
    }

    [XmlElement(Order=4)]
    public MediaSigningCapabilities MediaSigning { 
        get {
            return this.mediaSigningField;
        }
        set {
            this.mediaSigningField = value;
        }
    }
    
    [XmlAnyElement(Order=5)]
    public XmlElement[] Any { 
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }
    
    [XmlAnyAttribute()]
    public XmlAttribute[] AnyAttr { 
        get {
            return this.anyAttrField;
        }
        set {
            this.anyAttrField = value;
        }
    }

    /// <summary>
    /// Name and namespace this type reports to the base class; the namespace matches the one in the
    /// XmlType attribute.
    /// </summary>
    protected override string XmlTypeName { get; } = "Capabilities";
    protected override string XmlTypeNamespace { get; } = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    /// <summary>
    /// The order of the calls matters: the five known elements go out in the sequence of their
    /// Order values 0 to 4, and the Any elements (Order 5) follow them. Each call passes the
    /// element name, then the namespace and name of the value's type; for AuthorizationServer the
    /// element name and the type name differ.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeystoreCapabilities", this.keystoreCapabilitiesField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", nameof(KeystoreCapabilities));
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "TLSServerCapabilities", this.tLSServerCapabilitiesField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", nameof(TLSServerCapabilities));
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XCapabilities", this.dot1XCapabilitiesField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", nameof(Dot1XCapabilities));
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "AuthorizationServer", this.authorizationServerField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", nameof(AuthorizationServerConfigurationCapabilities));
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "MediaSigning", this.mediaSigningField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", nameof(MediaSigningCapabilities));
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        // Every attribute takes this path, and the method always returns true, reporting each one
        // as handled.
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            // Each case matches local name and namespace together, so an element with a known name
            // in another namespace falls through to the Any array.
            case "KeystoreCapabilities" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.keystoreCapabilitiesField = reader.ReadElementObject(() => new KeystoreCapabilities());
                return true;
            case "TLSServerCapabilities" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.tLSServerCapabilitiesField = reader.ReadElementObject(() => new TLSServerCapabilities());
                return true;
            case "Dot1XCapabilities" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.dot1XCapabilitiesField = reader.ReadElementObject(() => new Dot1XCapabilities());
                return true;
            case "AuthorizationServer" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.authorizationServerField = reader.ReadElementObject(() => new AuthorizationServerConfigurationCapabilities());
                return true;
            case "MediaSigning" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.mediaSigningField = reader.ReadElementObject(() => new MediaSigningCapabilities());
                return true;
            default:
                break;
        }

        // Reached only when no case matched; the whole element is read and appended, and true is
        // still returned, so this class accepts any child element.
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        // Runs after all content has been read; the two arrays that Append grew during the read
        // are passed to Trim here.
        reader.Trim(ref this.anyField);
        reader.Trim(ref this.anyAttrField);
    }
}
