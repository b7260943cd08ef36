/*
 * A credential description that extends DataEntity with a description, a holder reference, an
 * optional validity window and open attributes. Writing and reading both call the base class
 * first, so the base's attributes and elements come before this type's own. Elements this type
 * does not recognise are passed back to the base reader. Each of the two validity dates is paired
 * with a Specified flag: the writer emits a date only when its flag is set, and the reader sets
 * the flag whenever it finds the element.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential;

/// <remarks/>
[SuppressMessage("Type Source", "CA1506:Type '…' passe par trop de classes",
    Justification = "Generated code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
[System.Xml.Serialization.XmlInclude(typeof(OnvifCredential))]
public class CredentialInfo : DataEntity
{
    private string descriptionField;

    private string credentialHolderReferenceField;

    /// <summary>
    /// A DateTime cannot be null, so validFromFieldSpecified alone marks whether this date exists;
    /// without the flag the value is never written.
    /// </summary>
    private System.DateTime validFromField;

    private bool validFromFieldSpecified;

    private System.DateTime validToField;

    private bool validToFieldSpecified;

    private System.Xml.XmlAttribute[] anyAttrField;

    /// <remarks/>
    [XmlElement(Order=0)]
    public string Description
    {
        get
        {
            return this.descriptionField;
        }
        set
        {
            this.descriptionField = value;
        }
    }

    /// <remarks/>
    [XmlElement(Order=1)]
    public string CredentialHolderReference
    {
        get
        {
            return this.credentialHolderReferenceField;
        }
        set
        {
            this.credentialHolderReferenceField = value;
        }
    }

    /// <remarks/>
    [XmlElement(Order=2)]
    public System.DateTime ValidFrom
    {
        get
        {
            return this.validFromField;
        }
        set
        {
            this.validFromField = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool ValidFromSpecified
    {
        get
        {
            return this.validFromFieldSpecified;
        }
        set
        {
            this.validFromFieldSpecified = value;
        }
    }

    /// <remarks/>
    [XmlElement(Order=3)]
    public System.DateTime ValidTo
    {
        get
        {
            return this.validToField;
        }
        set
        {
            this.validToField = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool ValidToSpecified
    {
        get
        {
            return this.validToFieldSpecified;
        }
        set
        {
            this.validToFieldSpecified = value;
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
    protected override string XmlTypeName => "CredentialInfo"; /// <inheritdoc/>

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/credential/wsdl";
    /// <inheritdoc/>
    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        // The base attributes are written before the open attributes from AnyAttr.
        base.WriteXmlAttributes(writer);
        writer.WriteAnyAttributes(anyAttrField);
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Base content is written first, so its elements come before Description in the output.
        base.WriteXmlContent(writer);
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Description", descriptionField);
        writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "CredentialHolderReference", credentialHolderReferenceField);
        // For example, if ValidFrom is set to a date but ValidFromSpecified is left false, no
        // ValidFrom element is written at all.
        if (this.validFromFieldSpecified)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "ValidFrom", writer.ToXml(this.validFromField));
        }
        if (this.validToFieldSpecified)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "ValidTo", writer.ToXml(this.validToField));
        }
    }

    /// <inheritdoc/>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        // The base gets the first claim on each attribute. Only the attributes it declines are
        // appended to AnyAttr, and every attribute ends up reported as handled.
        if (base.ReadXmlAttribute(reader)) { return true; }
        reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Description" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.descriptionField = reader.ReadElementText();
                return true;
            case "CredentialHolderReference" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.credentialHolderReferenceField = reader.ReadElementText();
                return true;
            case "ValidFrom" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                // The flag is set right after the value, so a date read here is written back out
                // by WriteXmlContent and a round trip stays intact.
                this.validFromField = reader.ToDateTime(reader.ReadElementText());
                this.validFromFieldSpecified = true;
                return true;
            case "ValidTo" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                this.validToField = reader.ToDateTime(reader.ReadElementText());
                this.validToFieldSpecified = true;
                return true;
        }
        // Names outside this list, or these names in another namespace, go to the base reader,
        // which decides whether they are consumed.
        return base.ReadXmlElement(reader);
    }

    /// <inheritdoc/>
    protected override void EndXmlRead(IXmlReader reader)
    {
        // Base cleanup runs first, then AnyAttr is passed to Trim.
        base.EndXmlRead(reader);
        reader.Trim(ref anyAttrField);
    }
}
