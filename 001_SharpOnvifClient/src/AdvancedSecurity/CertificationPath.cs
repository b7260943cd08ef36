/*
 * Represents a certification path as an ordered list of certificate IDs, plus an optional alias
 * and an extension block, and keeps any attributes on the element. Writing emits the IDs first,
 * one CertificateID element each, then Alias, then anyElement, matching Order 0 to 2. Reading
 * appends each CertificateID text so the order follows the document, assigns Alias and anyElement,
 * and refuses other elements. The ID and attribute arrays are passed to Trim when reading ends.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

[XmlType(Namespace=
"http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class CertificationPath : XmlContract
{    
    /// <summary>
    /// Entries keep their sequence in both directions: they are written in array order and appended
    /// in document order on read.
    /// </summary>
    private string[] certificateIDField;    
    private string aliasField;    
    /// <summary>
    /// Written with no type namespace or name; its own class collects any child elements.
    /// </summary>
    private CertificationPathAnyElement anyElementField;    
    private XmlAttribute[] anyAttrField;

    [XmlElement("CertificateID", Order=0, DataType="NCName")]
    public string[] CertificateID { 
        get {
            return this.certificateIDField;
        }
        set {
            this.certificateIDField = value;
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
    public CertificationPathAnyElement anyElement { 
        get {
            return this.anyElementField;
        }
        set {
            this.anyElementField = value;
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

    protected override string XmlTypeName { get; } = "CertificationPath";
    protected override string XmlTypeNamespace { get; } = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null array writes no CertificateID elements, and so does an empty one.
        if (this.certificateIDField != null) 
        {
            for (int i = 0; i < this.certificateIDField.Length; i++)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificateID", this.certificateIDField[i]);
            }
        }
        writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Alias", this.aliasField);
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "anyElement", this.anyElementField, null, null);
    }

    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        // Returns true for every attribute, so all of them land in AnyAttr.
        return true;
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "CertificateID" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                reader.Append(ref this.certificateIDField, reader.ReadElementText());
                return true;
            case "Alias" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.aliasField = reader.ReadElementText();
                return true;
            case "anyElement" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                this.anyElementField = reader.ReadElementObject(() => new CertificationPathAnyElement());
                return true;
            default:
                // Unknown elements return false; unlike attributes, they are not kept.
                return false;
        }
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.certificateIDField);
        reader.Trim(ref this.anyAttrField);
    }
}

/// <summary>
/// Extension container for anyElement: each child element is appended to Any regardless of name or
/// namespace, written out through WriteAny, and passed to Trim when reading ends.
/// </summary>
public class CertificationPathAnyElement : XmlContract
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
