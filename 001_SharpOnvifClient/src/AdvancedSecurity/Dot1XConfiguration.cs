/*
 * Serializes one 802.1X configuration: an identifier, an alias and an Outer authentication stage,
 * followed by arbitrary extra elements and attributes. WriteXmlContent emits Dot1XID, Alias and
 * Outer in their Order positions before the catch-all elements. ReadXmlElement stores the three
 * named children and diverts everything else into anyField. Outer is a Dot1XStage, so any Inner
 * stage beneath it is handled by that type.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Linq;
using SharpOnvifCommon.Xml;

[XmlType(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class Dot1XConfiguration : XmlContract
{
    private string dot1XIDField;

    private string aliasField;

    /// <summary>
    /// Head of the stage chain; its Inner property can hold a further Dot1XStage.
    /// </summary>
    private Dot1XStage outerField;

    private System.Xml.XmlElement[] anyField;

    private System.Xml.XmlAttribute[] anyAttrField;

    [XmlElement(Order = 0, DataType = "NCName")]
    public string Dot1XID
    {
        get
        {
            return this.dot1XIDField;
        }

        set
        {
            this.dot1XIDField = value;
        }
    }

    [XmlElement(Order = 1)]
    public string Alias
    {
        get
        {
            return this.aliasField;
        }

        set
        {
            this.aliasField = value;
        }
    }

    [XmlElement(Order = 2)]
    public Dot1XStage Outer
    {
        get
        {
            return this.outerField;
        }

        set
        {
            this.outerField = value;
        }
    }

    [XmlAnyElement(Order = 3)]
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
            return "Dot1XConfiguration";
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
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The three named elements are written as single values without null checks; only the
        // catch-all elements follow them, matching Order 3 on Any.
        writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XID", this.dot1XIDField);
        writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Alias", this.aliasField);
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Outer", this.outerField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XStage");
        writer.WriteAny(this.anyField);
    }

    /// <summary>
    /// Every attribute on the element is appended to anyAttrField, since the type declares no named
    /// attributes.
    /// </summary>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <summary>
    /// Named children are plain assignments, so a repeated Dot1XID or Alias keeps only the last
    /// value read. A matching name in another namespace breaks out of the switch and, like an
    /// unknown name, falls through to anyField rather than being rejected, so this method always
    /// returns true.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Dot1XID":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                this.dot1XIDField = reader.ReadElementText();
                return true;
            case "Alias":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                this.aliasField = reader.ReadElementText();
                return true;
            case "Outer":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                // A new Dot1XStage from the factory is handed to ReadElementObject to be filled
                // from the Outer element.
                this.outerField = (reader.ReadElementObject<Dot1XStage>(() => new Dot1XStage()));
                return true;
        }

        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    /// <summary>
    /// Only the two catch-all arrays are passed to Trim; the named fields hold single values.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.anyField);
        reader.Trim(ref this.anyAttrField);
    }
}
