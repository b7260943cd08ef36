/*
 * Maps the advanced-security key attribute record to and from XML, with a small extension type
 * that holds only open content. Three optional booleans each pair a value with a Specified flag.
 * Writing emits the element only when the flag is set, and reading sets the flag when the element
 * appears, so an explicit false stays distinct from an absent element. Unmatched child elements
 * and all attributes are appended to the Any and AnyAttr arrays on read, written back on write,
 * and trimmed in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity;

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class KeyAttribute : XmlContract {
    
    private string keyIDField;
    
    private string aliasField;
    
    /// <summary>
    /// Only meaningful together with hasPrivateKeyFieldSpecified; the default false with the flag
    /// clear stands for an absent element.
    /// </summary>
    private bool hasPrivateKeyField;
    
    private bool hasPrivateKeyFieldSpecified;
    
    private string keyStatusField;
    
    private System.Xml.XmlElement[] anyField;
    
    private bool externallyGeneratedField;
    
    private bool externallyGeneratedFieldSpecified;
    
    private bool securelyStoredField;
    
    private bool securelyStoredFieldSpecified;
    
    private KeyAttributeExtension extensionField;
    
    private System.Xml.XmlAttribute[] anyAttrField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="NCName")]
    public string KeyID {
        get {
            return this.keyIDField;
        }
        set {
            this.keyIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string Alias {
        get {
            return this.aliasField;
        }
        set {
            this.aliasField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public bool hasPrivateKey {
        get {
            return this.hasPrivateKeyField;
        }
        set {
            this.hasPrivateKeyField = value;
        }
    }
    
    /// <summary>
    /// Marked XmlIgnore so it never becomes an element itself. Setting hasPrivateKey alone leaves
    /// this false and WriteXmlContent then omits the element, so callers set both.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool hasPrivateKeySpecified {
        get {
            return this.hasPrivateKeyFieldSpecified;
        }
        set {
            this.hasPrivateKeyFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public string KeyStatus {
        get {
            return this.keyStatusField;
        }
        set {
            this.keyStatusField = value;
        }
    }
    
    /// <summary>
    /// Order 4 puts the open content between KeyStatus and externallyGenerated.
    /// </summary>
    [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=5)]
    public bool externallyGenerated {
        get {
            return this.externallyGeneratedField;
        }
        set {
            this.externallyGeneratedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool externallyGeneratedSpecified {
        get {
            return this.externallyGeneratedFieldSpecified;
        }
        set {
            this.externallyGeneratedFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=6)]
    public bool securelyStored {
        get {
            return this.securelyStoredField;
        }
        set {
            this.securelyStoredField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool securelyStoredSpecified {
        get {
            return this.securelyStoredFieldSpecified;
        }
        set {
            this.securelyStoredFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=7)]
    public KeyAttributeExtension Extension {
        get {
            return this.extensionField;
        }
        set {
            this.extensionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAnyAttributeAttribute()]
    public System.Xml.XmlAttribute[] AnyAttr {
        get {
            return this.anyAttrField;
        }
        set {
            this.anyAttrField = value;
        }
    }

    protected override string XmlTypeName {
        get {
            return "KeyAttribute";
        }
    }
    protected override string XmlTypeNamespace {
        get {
            return "http://www.onvif.org/ver10/advancedsecurity/wsdl";
        }
    }

    protected override void WriteXmlAttributes(IXmlWriter writer) {
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    /// <summary>
    /// Writes in Order sequence. KeyID, Alias and KeyStatus go out unconditionally, while each
    /// boolean is guarded by its flag. Example: hasPrivateKey false with the flag set writes a
    /// hasPrivateKey element carrying false, but with the flag clear it writes nothing.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElementString(XmlTypeNamespace, "KeyID", this.keyIDField);
        writer.WriteElementString(XmlTypeNamespace, "Alias", this.aliasField);
        if (this.hasPrivateKeyFieldSpecified) {
            writer.WriteElementString(XmlTypeNamespace, "hasPrivateKey", writer.ToXml(this.hasPrivateKeyField));
        }
        writer.WriteElementString(XmlTypeNamespace, "KeyStatus", this.keyStatusField);
        // Open content is always written at this point, after KeyStatus, wherever it stood when
        // read, since ReadXmlElement appends unmatched elements from any position into one array.
        writer.WriteAny(this.anyField);
        if (this.externallyGeneratedFieldSpecified) {
            writer.WriteElementString(XmlTypeNamespace, "externallyGenerated", writer.ToXml(this.externallyGeneratedField));
        }
        if (this.securelyStoredFieldSpecified) {
            writer.WriteElementString(XmlTypeNamespace, "securelyStored", writer.ToXml(this.securelyStoredField));
        }
        // Passes null for the two trailing arguments that JWTConfiguration fills for its
        // CustomClaims elements.
        writer.WriteElement(XmlTypeNamespace, "Extension", this.extensionField, null, null);
    }

    protected override bool ReadXmlAttribute(IXmlReader reader) {
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <summary>
    /// Matches on local name and then namespace, so a known name from a foreign namespace falls
    /// through to Any, and every path returns true. Single-valued elements are assigned, so a
    /// repeated Alias keeps the last one read.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        switch (reader.LocalName) {
            case "KeyID":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                this.keyIDField = reader.ReadElementText();
                return true;
            case "Alias":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                this.aliasField = reader.ReadElementText();
                return true;
            case "hasPrivateKey":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                this.hasPrivateKeyField = reader.ToBoolean(reader.ReadElementText());
                // Recording presence here lets a read-then-write round trip reproduce an explicit
                // false.
                this.hasPrivateKeyFieldSpecified = true;
                return true;
            case "KeyStatus":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                this.keyStatusField = reader.ReadElementText();
                return true;
            case "externallyGenerated":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                this.externallyGeneratedField = reader.ToBoolean(reader.ReadElementText());
                this.externallyGeneratedFieldSpecified = true;
                return true;
            case "securelyStored":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                this.securelyStoredField = reader.ToBoolean(reader.ReadElementText());
                this.securelyStoredFieldSpecified = true;
                return true;
            case "Extension":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                this.extensionField = reader.ReadElementObject<KeyAttributeExtension>(() => new KeyAttributeExtension());
                return true;
        }
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    /// <summary>
    /// Any and AnyAttr are the only arrays filled through Append in this class, so only they are
    /// trimmed.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
        reader.Trim(ref this.anyAttrField);
    }
}

/// <summary>
/// Holds only open content and overrides neither attribute handling nor the type name and namespace
/// properties.
/// </summary>
public class KeyAttributeExtension : XmlContract {

    private System.Xml.XmlElement[] anyField;

    [System.Xml.Serialization.XmlAnyElementAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteAny(this.anyField);
    }
    /// <summary>
    /// Every child element is appended to Any with no name or namespace check, even though the Any
    /// property's attribute names the advanced-security namespace.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }
    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }
}
