/*
 * Models one certificate path validation policy: an ID, an alias, a nested parameter block, any
 * number of trust anchors and an extension block. WriteXmlContent emits them in the order of their
 * Order values 0 to 4, and ReadXmlElement fills the same fields as matching elements arrive. Trust
 * anchors repeat: each TrustAnchor element read is appended to the array, and each array entry is
 * written as its own TrustAnchor element. Elements outside these five names in this namespace are
 * not claimed.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

[XmlType(Namespace=
"http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class CertPathValidationPolicy : XmlContract
{    
    /// <summary>
    /// Declared as NCName in the serialisation attribute, but the hand-written code passes the
    /// string straight to WriteElementString and takes it from ReadElementText with no check here.
    /// </summary>
    private string certPathValidationPolicyIDField;    
    private string aliasField;    
    private CertPathValidationParameters parametersField;    
    /// <summary>
    /// Null means no trust anchors, and the write loop skips a null array. Reading three
    /// TrustAnchor elements gives three Append calls, in document order.
    /// </summary>
    private TrustAnchor[] trustAnchorField;    
    private CertPathValidationPolicyAnyParameters anyParametersField;

    [XmlElement(Order=0, DataType="NCName")]
    public string CertPathValidationPolicyID { 
        get {
            return this.certPathValidationPolicyIDField;
        }
        set {
            this.certPathValidationPolicyIDField = value;
        }
    }
    
    [XmlElement(Order=1)]
    public string Alias { 
        get {
            return this.aliasField;
        }
        set {
            this.aliasField = value;
        }
    }
    
    [XmlElement(Order=2)]
    public CertPathValidationParameters Parameters { 
        get {
            return this.parametersField;
        }
        set {
            this.parametersField = value;
        }
    }
    
    [XmlElement("TrustAnchor", Order=3)]
    public TrustAnchor[] TrustAnchor { 
        get {
            return this.trustAnchorField;
        }
        set {
            this.trustAnchorField = value;
        }
    }
    
    [XmlElement(Order=4)]
    public CertPathValidationPolicyAnyParameters anyParameters { 
        get {
            return this.anyParametersField;
        }
        set {
            this.anyParametersField = value;
        }
    }

    protected override string XmlTypeName { get; } = "CertPathValidationPolicy";
    protected override string XmlTypeNamespace { get; } = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicyID", this.certPathValidationPolicyIDField);
        writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Alias", this.aliasField);
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Parameters", this.parametersField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", nameof(CertPathValidationParameters));
        if (this.trustAnchorField != null) 
        {
            for (int i = 0; i < this.trustAnchorField.Length; i++)
            {
                // Every entry is written under the same element name, TrustAnchor, along with its
                // type name, so the repeated elements read back through the TrustAnchor case.
                writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "TrustAnchor", this.trustAnchorField[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "TrustAnchor");
            }
        }
        // The extension block is written last, with no type namespace or name.
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "anyParameters", this.anyParametersField, null, null);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "CertPathValidationPolicyID" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.certPathValidationPolicyIDField = reader.ReadElementText();
                return true;
            case "Alias" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.aliasField = reader.ReadElementText();
                return true;
            case "Parameters" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.parametersField = reader.ReadElementObject(() => new CertPathValidationParameters());
                return true;
            case "TrustAnchor" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                // Appending rather than assigning keeps every TrustAnchor, in document order,
                // instead of only the last one.
                reader.Append(ref this.trustAnchorField, reader.ReadElementObject(() => new TrustAnchor()));
                return true;
            case "anyParameters" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.anyParametersField = reader.ReadElementObject(() => new CertPathValidationPolicyAnyParameters());
                return true;
            default:
                return false;
        }
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        // The trust anchor array is the only one in this class grown by Append, and it is the one
        // passed to Trim when reading ends.
        reader.Trim(ref this.trustAnchorField);
    }
}

/// <summary>
/// Extension container for anyParameters: every child element, whatever its name or namespace, is
/// appended to Any, passed to Trim after reading, and later written out through WriteAny.
/// </summary>
public class CertPathValidationPolicyAnyParameters : XmlContract
{    
    private XmlElement[] anyField;

    [XmlAnyElement(Order=0)]
    public XmlElement[] Any { 
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.anyField);
    }
}
