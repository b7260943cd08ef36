/*
 * Represents one stage of 802.1X authentication that can nest another stage through Inner, so an
 * Outer stage may lead to a chain of stages, all read and written through this same type.
 * Identity, CertificationPathID, PassphraseID, Inner and Extension are child elements in Order 0
 * to 4. Method and CertPathValidationPolicyID are unqualified attributes, kept beside any extra
 * attributes. Unknown child elements are not stored, because the type has no catch-all element
 * array, whereas unknown attributes are kept in anyAttrField.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Linq;
using SharpOnvifCommon.Xml;

[XmlType(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class Dot1XStage : XmlContract
{
    private string identityField;

    private string certificationPathIDField;

    private string passphraseIDField;

    /// <summary>
    /// A stage of the same type, so nesting depth follows the input: an Outer stage whose Inner has
    /// no Inner of its own forms a two-stage chain.
    /// </summary>
    private Dot1XStage innerField;

    private Dot1XStageExtension extensionField;

    private string methodField;

    private string certPathValidationPolicyIDField;

    private System.Xml.XmlAttribute[] anyAttrField;

    [XmlElement(Order = 0)]
    public string Identity
    {
        get
        {
            return this.identityField;
        }

        set
        {
            this.identityField = value;
        }
    }

    /// <summary>
    /// NCName is only a serializer hint here; the hand-written read and write treat the value as
    /// plain text with no name validation.
    /// </summary>
    [XmlElement(Order = 1, DataType = "NCName")]
    public string CertificationPathID
    {
        get
        {
            return this.certificationPathIDField;
        }

        set
        {
            this.certificationPathIDField = value;
        }
    }

    [XmlElement(Order = 2, DataType = "NCName")]
    public string PassphraseID
    {
        get
        {
            return this.passphraseIDField;
        }

        set
        {
            this.passphraseIDField = value;
        }
    }

    [XmlElement(Order = 3)]
    public Dot1XStage Inner
    {
        get
        {
            return this.innerField;
        }

        set
        {
            this.innerField = value;
        }
    }

    [XmlElement(Order = 4)]
    public Dot1XStageExtension Extension
    {
        get
        {
            return this.extensionField;
        }

        set
        {
            this.extensionField = value;
        }
    }

    [XmlAttribute]
    public string Method
    {
        get
        {
            return this.methodField;
        }

        set
        {
            this.methodField = value;
        }
    }

    [XmlAttribute(DataType = "NCName")]
    public string CertPathValidationPolicyID
    {
        get
        {
            return this.certPathValidationPolicyIDField;
        }

        set
        {
            this.certPathValidationPolicyIDField = value;
        }
    }

    [XmlAnyAttribute]
    public System.Xml.XmlAttribute[] AnyAttr
    {
        get
        {
            return this.anyAttrField;
        }

        set
        {
            this.anyAttrField = value;
        }
    }

    protected override string XmlTypeName
    {
        get
        {
            return "Dot1XStage";
        }
    }

    protected override string XmlTypeNamespace
    {
        get
        {
            return "http://www.onvif.org/ver10/advancedsecurity/wsdl";
        }
    }

    /// <summary>
    /// Method and CertPathValidationPolicyID are written with a null namespace, matching the
    /// empty-namespace check in ReadXmlAttribute, and come before the catch-all attributes.
    /// </summary>
    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        writer.WriteAttributeString(null, "Method", this.methodField);
        writer.WriteAttributeString(null, "CertPathValidationPolicyID", this.certPathValidationPolicyIDField);
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Identity", this.identityField);
        writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPathID", this.certificationPathIDField);
        writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "PassphraseID", this.passphraseIDField);
        // Inner passes another Dot1XStage with the same type name and namespace as the Outer write
        // in Dot1XConfiguration, so a chain is written one level per nested stage.
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Inner", this.innerField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XStage");
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XStageExtension");
    }

    /// <summary>
    /// Method and CertPathValidationPolicyID are taken only when unqualified. One carrying a
    /// namespace breaks out and, like any other attribute, is appended to anyAttrField, so the
    /// method always returns true.
    /// </summary>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Method":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.methodField = reader.AttributeValue;
                    return true;
                }
                break;
            case "CertPathValidationPolicyID":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.certPathValidationPolicyIDField = reader.AttributeValue;
                    return true;
                }
                break;

        }

        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <summary>
    /// Each named child is a plain assignment, so a repeated element keeps the last value read.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Identity":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                this.identityField = reader.ReadElementText();
                return true;
            case "CertificationPathID":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                this.certificationPathIDField = reader.ReadElementText();
                return true;
            case "PassphraseID":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                this.passphraseIDField = reader.ReadElementText();
                return true;
            case "Inner":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                // A fresh Dot1XStage from the factory receives the Inner element, so reading
                // builds one new object per nested level.
                this.innerField = (reader.ReadElementObject<Dot1XStage>(() => new Dot1XStage()));
                return true;
            case "Extension":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                this.extensionField = (reader.ReadElementObject<Dot1XStageExtension>(() => new Dot1XStageExtension()));
                return true;
        }

        // Reached for unknown names and for known names outside the advanced security namespace.
        // With no any-element array here, such children are not stored, in contrast to
        // Dot1XConfiguration.
        return false;
    }

    /// <summary>
    /// anyAttrField is the only array in this type, so it is the only field passed to Trim.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.anyAttrField);
    }
}
