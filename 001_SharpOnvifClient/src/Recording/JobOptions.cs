/*
 * Describes recording job options purely as XML attributes: an optional integer Spare, a list of
 * CompatibleSources strings and any extra attributes kept as raw XmlAttribute objects. Spare is
 * paired with a Specified flag so that a zero value can be told apart from an absent one; reading
 * sets the flag and writing checks it. Unrecognized attributes are collected rather than dropped,
 * and EndXmlRead passes that collected array to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using ITask = System.Threading.Tasks.Task;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'JobOptions'.
/// </summary>
[XmlTypeAttribute(Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class JobOptions : XmlContract
{
    private int spareField;
    /// <summary>
    /// Must be true for Spare to be written. The reader sets it whenever a Spare attribute is
    /// parsed, and it is false by default.
    /// </summary>
    private bool spareFieldSpecified;
    private string[] compatibleSourcesField;
    private XmlAttribute[] anyAttrField;

    /// <summary>
    /// Gets or sets the 'Spare' property.
    /// </summary>
    [XmlAttribute()]
    public int Spare
    {
        get => this.spareField;
        set => this.spareField = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether 'Spare' has a value to serialize.
    /// </summary>
    [XmlIgnore()]
    public bool SpareSpecified
    {
        get => this.spareFieldSpecified;
        set => this.spareFieldSpecified = value;
    }

    /// <summary>
    /// Gets or sets the 'CompatibleSources' property.
    /// </summary>
    [XmlAttribute()]
    public string[] CompatibleSources
    {
        get => this.compatibleSourcesField;
        set => this.compatibleSourcesField = value;
    }

    /// <summary>
    /// Gets or sets the 'AnyAttr' property.
    /// </summary>
    [XmlAnyAttribute()]
    public XmlAttribute[] AnyAttr
    {
        get => this.anyAttrField;
        set => this.anyAttrField = value;
    }

    /// <inheritdoc/>
    protected override string XmlTypeName => @"JobOptions";

    /// <inheritdoc/>
    protected override string XmlTypeNamespace => @"http://www.onvif.org/ver10/recording/wsdl";

    /// <inheritdoc/>
    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        if (this.spareFieldSpecified)
        {
            writer.WriteAttributeString(prefix: null, localName: "Spare", value: writer.ToXml(this.spareField));
        }

        // CompatibleSources travels as a single attribute holding the whole list, joined by
        // writer.JoinList; reading splits it back apart with reader.SplitList.
        writer.WriteAttributeString(prefix: null, localName: "CompatibleSources", value: writer.JoinList(this.compatibleSourcesField));

        writer.WriteAnyAttributes(this.anyAttrField);
    }

    /// <inheritdoc/>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Spare" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.spareField = reader.ToInt32(reader.AttributeValue);
                this.spareFieldSpecified = true;
                return true;
            case "CompatibleSources" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.compatibleSourcesField = reader.SplitList(reader.AttributeValue);
                return true;
        }

        // Any attribute not matched above is appended to anyAttrField, including a Spare or
        // CompatibleSources attribute in some namespace, so this method always reports the
        // attribute as handled.
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <inheritdoc/>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.anyAttrField);
    }
}
