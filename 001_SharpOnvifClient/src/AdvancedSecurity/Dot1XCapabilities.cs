/*
 * Describes 802.1X capabilities as XML: a maximum configuration count and a list of method names
 * carried as attributes, plus arbitrary extra attributes and child elements. Named attributes are
 * matched only when unqualified. Every child element is kept verbatim in anyField, since the type
 * defines no named elements.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Linq;
using SharpOnvifCommon.Xml;

[XmlType(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class Dot1XCapabilities : XmlContract
{
    private System.Xml.XmlElement[] anyField;

    /// <summary>
    /// Typed positiveInteger for XmlSerializer but held as a string, so the hand-written code reads
    /// and writes it without numeric parsing or a range check.
    /// </summary>
    private string maximumNumberOfDot1XConfigurationsField;

    private string[] dot1XMethodsField;

    private System.Xml.XmlAttribute[] anyAttrField;

    [XmlAnyElement(Order = 0)]
    public System.Xml.XmlElement[] Any
    {
        get
        {
            return this.anyField;
        }

        set
        {
            this.anyField = value;
        }
    }

    [XmlAttribute(DataType = "positiveInteger")]
    public string MaximumNumberOfDot1XConfigurations
    {
        get
        {
            return this.maximumNumberOfDot1XConfigurationsField;
        }

        set
        {
            this.maximumNumberOfDot1XConfigurationsField = value;
        }
    }

    [XmlAttribute]
    public string[] Dot1XMethods
    {
        get
        {
            return this.dot1XMethodsField;
        }

        set
        {
            this.dot1XMethodsField = value;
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
            return "Dot1XCapabilities";
        }
    }

    protected override string XmlTypeNamespace
    {
        get
        {
            return "http://www.onvif.org/ver10/advancedsecurity/wsdl";
        }
    }

    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        writer.WriteAttributeString(null, "MaximumNumberOfDot1XConfigurations", this.maximumNumberOfDot1XConfigurationsField);
        // The whole array goes out as one attribute value through writer.JoinList and comes back
        // through reader.SplitList, so two method names travel in a single Dot1XMethods attribute
        // rather than in two.
        writer.WriteAttributeString(null, "Dot1XMethods", writer.JoinList(this.dot1XMethodsField));
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteAny(this.anyField);
    }

    /// <summary>
    /// A named attribute is taken only when its namespace is empty. A namespaced attribute with the
    /// same local name breaks out and is appended to anyAttrField like any unknown attribute, so
    /// the method always returns true.
    /// </summary>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "MaximumNumberOfDot1XConfigurations":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.maximumNumberOfDot1XConfigurationsField = reader.AttributeValue;
                    return true;
                }
                break;
            case "Dot1XMethods":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    // SplitList yields an array that replaces the field outright, unlike the
                    // Append used for catch-all attributes.
                    this.dot1XMethodsField = reader.SplitList(reader.AttributeValue);
                    return true;
                }
                break;

        }

        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <summary>
    /// With no named child elements, every child is appended to anyField and reported as handled.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.anyField);
        reader.Trim(ref this.anyAttrField);
    }
}
