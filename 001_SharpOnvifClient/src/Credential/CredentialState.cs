/*
 * The state of a credential: an enabled flag, a reason string, a nested antipassback state and an
 * extension, plus open attributes. Reading matches each child by local name and namespace. Nested
 * objects are built through ReadElementObject with a factory, and every attribute is appended to
 * AnyAttr. CredentialState has no Any element, so an unknown child makes its ReadXmlElement return
 * false. CredentialStateExtension has no named fields: it collects every child element into its
 * Any array and trims that array once reading ends.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential;

/// <remarks/>
[SuppressMessage("Type Source", "CA1506:Type '…' passe par trop de classes",
    Justification = "Generated code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
public class CredentialState : XmlContract
{
    /// <summary>
    /// This is a plain bool with no Specified flag, so Enabled is written on every call, including
    /// when it is false.
    /// </summary>
    private bool enabledField;

    private string reasonField;

    private AntipassbackState antipassbackStateField;

    private CredentialStateExtension extensionField;

    private System.Xml.XmlAttribute[] anyAttrField;

    /// <remarks/>
    [XmlElement(Order=0)]
    public bool Enabled
    {
        get
        {
            return this.enabledField;
        }
        set
        {
            this.enabledField = value;
        }
    }

    /// <remarks/>
    [XmlElement(Order=1)]
    public string Reason
    {
        get
        {
            return this.reasonField;
        }
        set
        {
            this.reasonField = value;
        }
    }

    /// <remarks/>
    [XmlElement(Order=2)]
    public AntipassbackState AntipassbackState
    {
        get
        {
            return this.antipassbackStateField;
        }
        set
        {
            this.antipassbackStateField = value;
        }
    }

    /// <remarks/>
    [XmlElement(Order=3)]
    public CredentialStateExtension Extension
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
    protected override string XmlTypeName => "CredentialState"; /// <inheritdoc/>

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/credential/wsdl";
    /// <inheritdoc/>
    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        writer.WriteAnyAttributes(anyAttrField);
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // ToXml turns the bool into the text written for Enabled, and ToBoolean parses that text
        // back on read.
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Enabled", writer.ToXml(enabledField));
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Reason", reasonField);
        // The last two arguments give the namespace and the schema type name for the nested
        // object; for Extension the type name is CredentialStateExtension.
        writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "AntipassbackState", antipassbackStateField, "http://www.onvif.org/ver10/credential/wsdl", "AntipassbackState");
        writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Extension", extensionField, "http://www.onvif.org/ver10/credential/wsdl", "CredentialStateExtension");
    }

    /// <inheritdoc/>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        // No attribute is rejected: each one is appended to AnyAttr and the method returns true.
        reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Enabled" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.enabledField = reader.ToBoolean(reader.ReadElementText());
                return true;
            case "Reason" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.reasonField = reader.ReadElementText();
                return true;
            case "AntipassbackState" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                // The factory lambda supplies a new AntipassbackState, which ReadElementObject
                // fills from the current element.
                this.antipassbackStateField = reader.ReadElementObject(() => new AntipassbackState());
                return true;
            case "Extension" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.extensionField = reader.ReadElementObject(() => new CredentialStateExtension());
                return true;
        }
        // An unmatched child, or a matched name in another namespace, is left unconsumed here
        // because this type has no Any array to hold it.
        return false;
    }

    /// <inheritdoc/>
    protected override void EndXmlRead(IXmlReader reader)
    {
        // Only AnyAttr is trimmed, because it is the only array this type has.
        reader.Trim(ref anyAttrField);
    }
}

/// <remarks/>
[SuppressMessage("Type Source", "CA1506:Type '…' passe par trop de classes",
    Justification = "Generated code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
public class CredentialStateExtension : XmlContract
{
    private System.Xml.XmlElement[] anyField;

    /// <remarks/>
    [XmlAnyElement(Order=0)]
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
    protected override string XmlTypeName => "CredentialStateExtension"; /// <inheritdoc/>

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/credential/wsdl";
    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The extension's whole content is the set of elements gathered in Any, written back
        // through WriteAny.
        writer.WriteAny(anyField);
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Every child element is appended to Any and reported as handled, whatever its name or
        // namespace.
        reader.Append(ref anyField, reader.ReadAnyElement());
        return true;
    }

    /// <inheritdoc/>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref anyField);
    }
}
