/*
 * Maps the advanced-security JWT configuration to and from XML through the XmlContract hooks. The
 * write hooks send the catch-all attributes first, then one element per array item in the same
 * sequence as the Order values. The read hooks take one attribute or child element at a time and
 * grow the arrays through the reader's Append. EndXmlRead must run after them to finish those
 * arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity;

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class JWTConfiguration : XmlContract {
    
    /// <summary>
    /// Each item becomes its own Audiences element, so a null or empty array writes none.
    /// </summary>
    private string[] audiencesField;
    
    private string[] trustedIssuersField;
    
    /// <summary>
    /// A list of names here, each written as its own KeyID element, unlike the single KeyID of
    /// KeyAttribute.
    /// </summary>
    private string[] keyIDField;
    
    /// <summary>
    /// The only single-valued element in this class; WriteXmlContent hands it to the writer with no
    /// null check.
    /// </summary>
    private string validationPolicyField;
    
    private CustomClaim[] customClaimsField;
    
    /// <summary>
    /// Collects child elements this class does not match, including known local names from a
    /// foreign namespace, so they are kept on read and written again by WriteAny.
    /// </summary>
    private System.Xml.XmlElement[] anyField;
    
    private System.Xml.XmlAttribute[] anyAttrField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string[] Audiences {
        get {
            return this.audiencesField;
        }
        set {
            this.audiencesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TrustedIssuers", Order=1, DataType="anyURI")]
    public string[] TrustedIssuers {
        get {
            return this.trustedIssuersField;
        }
        set {
            this.trustedIssuersField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("KeyID", Order=2, DataType="NCName")]
    public string[] KeyID {
        get {
            return this.keyIDField;
        }
        set {
            this.keyIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3, DataType="NCName")]
    public string ValidationPolicy {
        get {
            return this.validationPolicyField;
        }
        set {
            this.validationPolicyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CustomClaims", Order=4)]
    public CustomClaim[] CustomClaims {
        get {
            return this.customClaimsField;
        }
        set {
            this.customClaimsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAnyElementAttribute(Order=5)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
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
            return "JWTConfiguration";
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
    /// Emits Audiences, TrustedIssuers, KeyID, ValidationPolicy, CustomClaims and then Any,
    /// matching the Order values. For example, Audiences {"a","b"} gives two Audiences elements
    /// before any TrustedIssuers element.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer) {
        if ((this.audiencesField != null)) {
            int i = 0;
            for (; (i < this.audiencesField.Length); i = (i + 1)) {
                writer.WriteElementString(XmlTypeNamespace, "Audiences", this.audiencesField[i]);
            }
        }
        if ((this.trustedIssuersField != null)) {
            int i = 0;
            for (; (i < this.trustedIssuersField.Length); i = (i + 1)) {
                writer.WriteElementString(XmlTypeNamespace, "TrustedIssuers", this.trustedIssuersField[i]);
            }
        }
        if ((this.keyIDField != null)) {
            int i = 0;
            for (; (i < this.keyIDField.Length); i = (i + 1)) {
                writer.WriteElementString(XmlTypeNamespace, "KeyID", this.keyIDField[i]);
            }
        }
        writer.WriteElementString(XmlTypeNamespace, "ValidationPolicy", this.validationPolicyField);
        if ((this.customClaimsField != null)) {
            int i = 0;
            for (; (i < this.customClaimsField.Length); i = (i + 1)) {
                // Each claim goes out as a nested CustomClaims element, with the namespace and the
                // name CustomClaim as the two trailing arguments that KeyAttribute's Extension
                // call leaves null.
                writer.WriteElement(XmlTypeNamespace, "CustomClaims", this.customClaimsField[i], XmlTypeNamespace, "CustomClaim");
            }
        }
        writer.WriteAny(this.anyField);
    }

    /// <summary>
    /// Every attribute, whatever its name, is appended to AnyAttr, and the method returns true for
    /// each one.
    /// </summary>
    protected override bool ReadXmlAttribute(IXmlReader reader) {
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }
    
    /// <summary>
    /// Matches on local name first and namespace second, so a known name in a foreign namespace
    /// breaks out of the switch and is stored in Any like an unknown name; the method never returns
    /// false. Children may arrive in any order, and two Audiences elements leave a two-item array
    /// once EndXmlRead has run.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        switch (reader.LocalName) {
            case "Audiences":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                reader.Append(ref this.audiencesField, reader.ReadElementText());
                return true;
            case "TrustedIssuers":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                reader.Append(ref this.trustedIssuersField, reader.ReadElementText());
                return true;
            case "KeyID":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                reader.Append(ref this.keyIDField, reader.ReadElementText());
                return true;
            case "ValidationPolicy":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                // A repeated ValidationPolicy element overwrites the earlier value instead of
                // being collected.
                this.validationPolicyField = reader.ReadElementText();
                return true;
            case "CustomClaims":
                if (reader.NamespaceUri != XmlTypeNamespace) break;
                reader.Append(ref this.customClaimsField, reader.ReadElementObject<CustomClaim>(() => new CustomClaim()));
                return true;
        }
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    /// <summary>
    /// Runs after all elements are read; the arrays filled through Append are trimmed here.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.audiencesField);
        reader.Trim(ref this.trustedIssuersField);
        reader.Trim(ref this.keyIDField);
        reader.Trim(ref this.customClaimsField);
        reader.Trim(ref this.anyField);
        reader.Trim(ref this.anyAttrField);
    }
}
