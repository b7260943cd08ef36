/*
 * Carries two certificate path validation switches and an open extension block, with hand-written
 * XML read and write. Each bool option has a paired Specified flag. On write, a bool is emitted
 * only when its flag is set; on read, finding the bool element sets the flag, so "absent" and
 * "false" stay distinguishable across a round trip. The nested extension type gathers arbitrary
 * child elements for anyParameters. This class stores no elements other than its three known ones.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

[XmlType(Namespace=
"http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class CertPathValidationParameters : XmlContract
{    
    /// <summary>
    /// A value only counts when its Specified flag is true; for example, UseDeltaCRLs = false with
    /// its flag false writes no UseDeltaCRLs element at all, while the same value with the flag
    /// true writes one.
    /// </summary>
    private bool requireTLSWWWClientAuthExtendedKeyUsageField;    
    private bool requireTLSWWWClientAuthExtendedKeyUsageFieldSpecified;    
    private bool useDeltaCRLsField;    
    private bool useDeltaCRLsFieldSpecified;    
    private CertPathValidationParametersAnyParameters anyParametersField;

    [XmlElement(Order=0)]
    public bool RequireTLSWWWClientAuthExtendedKeyUsage { 
        get {
            return this.requireTLSWWWClientAuthExtendedKeyUsageField;
        }
        set {
            this.requireTLSWWWClientAuthExtendedKeyUsageField = value;
        }
    }
    
    /// <summary>
    /// Not serialised itself; set it to true when assigning
    /// RequireTLSWWWClientAuthExtendedKeyUsage, or the value is left out on write.
    /// </summary>
    [XmlIgnore()]
    public bool RequireTLSWWWClientAuthExtendedKeyUsageSpecified { 
        get {
            return this.requireTLSWWWClientAuthExtendedKeyUsageFieldSpecified;
        }
        set {
            this.requireTLSWWWClientAuthExtendedKeyUsageFieldSpecified = value;
        }
    }

    [XmlElement(Order=1)]
    public bool UseDeltaCRLs { 
        get {
            return this.useDeltaCRLsField;
        }
        set {
            this.useDeltaCRLsField = value;
        }
    }
    
    [XmlIgnore()]
    public bool UseDeltaCRLsSpecified { 
        get {
            return this.useDeltaCRLsFieldSpecified;
        }
        set {
            this.useDeltaCRLsFieldSpecified = value;
        }
    }
    
    [XmlElement(Order=2)]
    public CertPathValidationParametersAnyParameters anyParameters { 
        get {
            return this.anyParametersField;
        }
        set {
            this.anyParametersField = value;
        }
    }

    protected override string XmlTypeName { get; } = "CertPathValidationParameters";
    protected override string XmlTypeNamespace { get; } = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (this.requireTLSWWWClientAuthExtendedKeyUsageFieldSpecified) 
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "RequireTLSWWWClientAuthExtendedKeyUsage", writer.ToXml(this.requireTLSWWWClientAuthExtendedKeyUsageField));
        
        if (this.useDeltaCRLsFieldSpecified) 
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "UseDeltaCRLs", writer.ToXml(this.useDeltaCRLsField));
        
        // The extension block is written last, with null for the type namespace and name, while
        // the bool elements above are written as plain strings.
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "anyParameters", this.anyParametersField, null, null);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "RequireTLSWWWClientAuthExtendedKeyUsage" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                // The text is parsed through reader.ToBoolean before the flag is set, so the flag
                // is true whenever a value was read from XML.
                this.requireTLSWWWClientAuthExtendedKeyUsageField = reader.ToBoolean(reader.ReadElementText());
                this.requireTLSWWWClientAuthExtendedKeyUsageFieldSpecified = true;
                return true;
            case "UseDeltaCRLs" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.useDeltaCRLsField = reader.ToBoolean(reader.ReadElementText());
                this.useDeltaCRLsFieldSpecified = true;
                return true;
            case "anyParameters" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.anyParametersField = reader.ReadElementObject(() => new CertPathValidationParametersAnyParameters());
                return true;
            default:
                // Any other element returns false, so this type never claims it, and it keeps no
                // catch-all array.
                return false;
        }
    }
}

/// <summary>
/// Extension container: every child element it meets is appended to Any, whatever its name or
/// namespace, and Any is passed to Trim when reading ends.
/// </summary>
public class CertPathValidationParametersAnyParameters : XmlContract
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
