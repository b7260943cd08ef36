/*
 * Models the Media2 AudioClipCapabilities type: an optional nested TTSCapabilities element,
 * extension elements, and three attributes for a clip count limit, a clip size limit and a list of
 * supported formats, plus extension attributes. Known attributes are written before the extension
 * attributes. The two numeric attributes are written only when their Specified flags are set, and
 * the format list is joined into one attribute value. Reading routes each unqualified known
 * attribute into its field and everything else into the extension arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class AudioClipCapabilities : XmlContract
{
    private TTSCapabilities tTSCapabilitiesField;

    private XmlElement[] anyField;

    /// <summary>
    /// Carried as an XML attribute. MaxAudioClipLimitSpecified decides whether it is written, and a
    /// read sets that flag to true.
    /// </summary>
    private int maxAudioClipLimitField;

    private bool maxAudioClipLimitFieldSpecified;

    private float maxAudioClipSizeField;

    private bool maxAudioClipSizeFieldSpecified;

    /// <summary>
    /// Held as an array but carried in one attribute: JoinList builds the value on write, and
    /// SplitList rebuilds the array on read.
    /// </summary>
    private string[] supportedAudioClipFormatField;

    private XmlAttribute[] anyAttrField;

    [XmlElement(Order = 0)]
    public TTSCapabilities TTSCapabilities
    {
        get {
            return this.tTSCapabilitiesField;
        }
        set {
            this.tTSCapabilitiesField = value;
        }
    }

    [XmlAnyElement(Order = 1)]
    public XmlElement[] Any
    {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    [XmlAttribute]
    public int MaxAudioClipLimit
    {
        get {
            return this.maxAudioClipLimitField;
        }
        set {
            this.maxAudioClipLimitField = value;
        }
    }

    [XmlIgnore]
    public bool MaxAudioClipLimitSpecified
    {
        get {
            return this.maxAudioClipLimitFieldSpecified;
        }
        set {
            this.maxAudioClipLimitFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public float MaxAudioClipSize
    {
        get {
            return this.maxAudioClipSizeField;
        }
        set {
            this.maxAudioClipSizeField = value;
        }
    }

    [XmlIgnore]
    public bool MaxAudioClipSizeSpecified
    {
        get {
            return this.maxAudioClipSizeFieldSpecified;
        }
        set {
            this.maxAudioClipSizeFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public string[] SupportedAudioClipFormat
    {
        get {
            return this.supportedAudioClipFormatField;
        }
        set {
            this.supportedAudioClipFormatField = value;
        }
    }

    [XmlAnyAttribute]
    public XmlAttribute[] AnyAttr
    {
        get {
            return this.anyAttrField;
        }
        set {
            this.anyAttrField = value;
        }
    }

    protected override string XmlTypeName => "AudioClipCapabilities";

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        if (this.maxAudioClipLimitFieldSpecified)
        {
            writer.WriteAttributeString(null, "MaxAudioClipLimit", writer.ToXml(this.maxAudioClipLimitField));
        }
        if (this.maxAudioClipSizeFieldSpecified)
        {
            writer.WriteAttributeString(null, "MaxAudioClipSize", writer.ToXml(this.maxAudioClipSizeField));
        }
        // Unlike the numeric attributes, this one has no flag, so it is passed to
        // WriteAttributeString whether or not the array holds values.
        writer.WriteAttributeString(null, "SupportedAudioClipFormat", writer.JoinList(this.supportedAudioClipFormatField));
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "TTSCapabilities", this.tTSCapabilitiesField, "http://www.onvif.org/ver20/media/wsdl", "TTSCapabilities");
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "MaxAudioClipLimit":
                // Named attributes match only with no namespace, the form in which
                // WriteXmlAttributes writes them with a null namespace. A prefixed
                // MaxAudioClipLimit falls through to the extension attributes.
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.maxAudioClipLimitField = reader.ToInt32(reader.AttributeValue);
                    this.maxAudioClipLimitFieldSpecified = true;
                    return true;
                }
                break;
            case "MaxAudioClipSize":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    // The size is parsed with reader.ToSingle because it is a float, while the
                    // limit uses ToInt32.
                    this.maxAudioClipSizeField = reader.ToSingle(reader.AttributeValue);
                    this.maxAudioClipSizeFieldSpecified = true;
                    return true;
                }
                break;
            case "SupportedAudioClipFormat":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.supportedAudioClipFormatField = reader.SplitList(reader.AttributeValue);
                    return true;
                }
                break;
        }
        // Reached by any unmatched or namespaced attribute. The attribute is kept in anyAttrField,
        // and the method still returns true.
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "TTSCapabilities" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            this.tTSCapabilitiesField = reader.ReadElementObject(() => new TTSCapabilities());
            return true;
        }
        // Every child other than TTSCapabilities in the media namespace is kept as raw XML in
        // anyField, so this method returns true for each child.
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    /// <summary>
    /// Only the extension arrays are passed to reader.Trim, because SupportedAudioClipFormat is set
    /// whole by SplitList rather than built up by Append.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.anyField);
        reader.Trim(ref this.anyAttrField);
    }
}
