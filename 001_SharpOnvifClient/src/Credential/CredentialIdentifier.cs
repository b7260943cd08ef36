/*
 * Two XML contract types for the ONVIF credential namespace: an identifier item pairs a nested
 * identifier type with a binary value, and the identifier type carries a name and a format string.
 * Each type writes its known elements in a fixed order through IXmlWriter. When reading, each type
 * matches every child element by local name and namespace and sends anything unmatched into an Any
 * array. The item also keeps every attribute it reads in AnyAttr. Reading adds to these arrays one
 * entry at a time, and EndXmlRead hands each array to the reader's Trim once the element has been
 * read.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential;

/// <remarks/>
[SuppressMessage("Type Source", "CA1506:Type '…' passe par trop de classes",
    Justification = "Generated code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
public class CredentialIdentifierItem : XmlContract
{
    private CredentialIdentifierType typeField;

    /// <summary>
    /// Held as raw bytes, but sent as hexBinary text: ToHexString encodes it on write and
    /// FromHexString decodes it on read.
    /// </summary>
    private byte[] valueField;

    private System.Xml.XmlElement[] anyField;

    private System.Xml.XmlAttribute[] anyAttrField;

    /// <remarks/>
    [XmlElement(Order=0)]
    public CredentialIdentifierType Type
    {
        get
        {
            return this.typeField;
        }
        set
        {
            this.typeField = value;
        }
    }

    /// <remarks/>
    [XmlElement(Order=1, DataType="hexBinary")]
    public byte[] Value
    {
        get
        {
            return this.valueField;
        }
        set
        {
            this.valueField = value;
        }
    }

    /// <remarks/>
    [XmlAnyElement(Order=2)]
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

    /// <remarks/>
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

    /// <inheritdoc/>
    protected override string XmlTypeName => "CredentialIdentifierItem"; /// <inheritdoc/>

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/credential/wsdl";
    /// <inheritdoc/>
    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        // No base call comes before this, so the only attributes this override writes are the ones
        // collected in AnyAttr.
        writer.WriteAnyAttributes(anyAttrField);
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The elements go out in the same sequence as the Order values on the properties: Type,
        // then Value, then any extra elements.
        writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Type", typeField, "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifierType");
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Value", writer.ToHexString(valueField));
        writer.WriteAny(anyField);
    }

    /// <inheritdoc/>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        // Every attribute, known or not, is appended here, and returning true reports it as
        // consumed.
        reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            // Because of the when guard, a Type element from another namespace fails this case and
            // falls through to the Any collection below.
            case "Type" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.typeField = reader.ReadElementObject(() => new CredentialIdentifierType());
                return true;
            case "Value" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                // For example, the element text 0A1B comes back as a two-byte array, which mirrors
                // the hex encoding in WriteXmlContent.
                this.valueField = reader.FromHexString(reader.ReadElementText());
                return true;
        }
        // A child element not matched above is kept in Any instead of being rejected, so this
        // method returns true for every child element.
        reader.Append(ref anyField, reader.ReadAnyElement());
        return true;
    }

    /// <inheritdoc/>
    protected override void EndXmlRead(IXmlReader reader)
    {
        // This runs after all children and attributes are read, and it passes Trim the arrays that
        // Append grew.
        reader.Trim(ref anyField);
        reader.Trim(ref anyAttrField);
    }
}

/// <remarks/>
[SuppressMessage("Type Source", "CA1506:Type '…' passe par trop de classes",
    Justification = "Generated code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
public class CredentialIdentifierType : XmlContract
{
    private string nameField;

    private string formatTypeField;

    private System.Xml.XmlElement[] anyField;

    /// <remarks/>
    [XmlElement(Order=0)]
    public string Name
    {
        get
        {
            return this.nameField;
        }
        set
        {
            this.nameField = value;
        }
    }

    /// <remarks/>
    [XmlElement(Order=1)]
    public string FormatType
    {
        get
        {
            return this.formatTypeField;
        }
        set
        {
            this.formatTypeField = value;
        }
    }

    /// <remarks/>
    [XmlAnyElement(Order=2)]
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

    /// <inheritdoc/>
    protected override string XmlTypeName => "CredentialIdentifierType"; /// <inheritdoc/>

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/credential/wsdl";
    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Name and FormatType are passed to the writer on every call, and the extra elements from
        // Any follow them.
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Name", nameField);
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "FormatType", formatTypeField);
        writer.WriteAny(anyField);
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Name" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.nameField = reader.ReadElementText();
                return true;
            case "FormatType" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.formatTypeField = reader.ReadElementText();
                return true;
        }
        // Unmatched children are appended to Any and reported as handled, including Name or
        // FormatType from a foreign namespace.
        reader.Append(ref anyField, reader.ReadAnyElement());
        return true;
    }

    /// <inheritdoc/>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref anyField);
    }
}
