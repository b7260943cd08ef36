/*
 * Maps an ONVIF media video source mode, with its frame rate, resolution, encodings, reboot flag,
 * description and extension, to and from XML in the media namespace. The XmlContract overrides do
 * the work: WriteXmlAttributes and WriteXmlContent emit attributes and then child elements, while
 * ReadXmlAttribute and ReadXmlElement fill the private fields one node at a time. EndXmlRead then
 * trims the arrays built up during the read. VideoSourceModeExtension carries any extension
 * content as raw XML elements.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media;

[XmlType(Namespace = "http://www.onvif.org/ver10/media/wsdl")]
public class VideoSourceMode : XmlContract {

    private float maxFramerateField;

    private VideoResolution maxResolutionField;

    private string[] encodingsField;

    private bool rebootField;

    private string descriptionField;

    private VideoSourceModeExtension extensionField;

    private string tokenField;

    private bool enabledField;

    /// <summary>
    /// Set to true only when an Enabled attribute is read, or by the EnabledSpecified setter.
    /// Assigning Enabled alone leaves it false.
    /// </summary>
    private bool enabledFieldSpecified;

    /// <summary>
    /// Collects every attribute that ReadXmlAttribute does not recognise, so that unknown
    /// attributes are written back out.
    /// </summary>
    private System.Xml.XmlAttribute[] anyAttrField;

    [XmlElement(Order = 0)]
    public float MaxFramerate {
        get {
            return this.maxFramerateField;
        }
        set {
            this.maxFramerateField = value;
        }
    }

    [XmlElement(Order = 1)]
    public VideoResolution MaxResolution {
        get {
            return this.maxResolutionField;
        }
        set {
            this.maxResolutionField = value;
        }
    }

    [XmlElement(Order = 2)]
    public string[] Encodings {
        get {
            return this.encodingsField;
        }
        set {
            this.encodingsField = value;
        }
    }

    [XmlElement(Order = 3)]
    public bool Reboot {
        get {
            return this.rebootField;
        }
        set {
            this.rebootField = value;
        }
    }

    [XmlElement(Order = 4)]
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }

    [XmlElement(Order = 5)]
    public VideoSourceModeExtension Extension {
        get {
            return this.extensionField;
        }
        set {
            this.extensionField = value;
        }
    }

    [XmlAttribute]
    public string token {
        get {
            return this.tokenField;
        }
        set {
            this.tokenField = value;
        }
    }

    [XmlAttribute]
    public bool Enabled {
        get {
            return this.enabledField;
        }
        set {
            this.enabledField = value;
        }
    }

    /// <summary>
    /// Kept out of XML itself. It must be set to true together with Enabled, or the Enabled
    /// attribute is not written.
    /// </summary>
    [XmlIgnore]
    public bool EnabledSpecified {
        get {
            return this.enabledFieldSpecified;
        }
        set {
            this.enabledFieldSpecified = value;
        }
    }

    [XmlAnyAttribute]
    public System.Xml.XmlAttribute[] AnyAttr {
        get {
            return this.anyAttrField;
        }
        set {
            this.anyAttrField = value;
        }
    }

    protected override void WriteXmlAttributes(IXmlWriter writer) {
        // The token attribute is written in every case, without checking whether a value was ever
        // set.
        writer.WriteAttributeString(null, "token", this.tokenField);
        // Omits the attribute when it is unspecified. For example, Enabled=false with
        // EnabledSpecified=false writes no Enabled attribute at all.
        if (this.enabledFieldSpecified) {
            writer.WriteAttributeString(null, "Enabled", writer.ToXml(this.enabledField));
        }
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        // Elements are written in the same order as the XmlElement Order values 0 to 5.
        writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "MaxFramerate", writer.ToXml(this.maxFramerateField));
        // The element sits in the media namespace, but its type name VideoResolution comes from
        // the shared schema namespace.
        writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "MaxResolution", this.maxResolutionField, "http://www.onvif.org/ver10/schema", "VideoResolution");
        // The string array goes into one text element through JoinList, and ReadXmlElement splits
        // it back with SplitList.
        writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "Encodings", writer.JoinList(this.encodingsField));
        writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "Reboot", writer.ToXml(this.rebootField));
        writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "Description", this.descriptionField);
        writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/media/wsdl", "VideoSourceModeExtension");
    }

    protected override bool ReadXmlAttribute(IXmlReader reader) {
        switch (reader.LocalName) {
            // Only a token attribute with no namespace matches here. A namespaced token falls
            // through to the default case and lands in AnyAttr.
            case "token" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.tokenField = reader.AttributeValue;
                return true;
            case "Enabled" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.enabledField = reader.ToBoolean(reader.AttributeValue);
                // Marks the value as present, so that writing this object again emits the Enabled
                // attribute.
                this.enabledFieldSpecified = true;
                return true;
            default:
                // No attribute is rejected. Each unmatched attribute is appended to anyAttrField,
                // and the method returns true.
                reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
                return true;
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        switch (reader.LocalName) {
            // A match needs both the local name and the media namespace. The same name in another
            // namespace goes to the default case.
            case "MaxFramerate" when reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl":
                this.maxFramerateField = reader.ToSingle(reader.ReadElementText());
                return true;
            case "MaxResolution" when reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl":
                this.maxResolutionField = reader.ReadElementObject(() => new VideoResolution());
                return true;
            case "Encodings" when reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl":
                this.encodingsField = reader.SplitList(reader.ReadElementText());
                return true;
            case "Reboot" when reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl":
                this.rebootField = reader.ToBoolean(reader.ReadElementText());
                return true;
            case "Description" when reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl":
                this.descriptionField = reader.ReadElementText();
                return true;
            case "Extension" when reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl":
                this.extensionField = reader.ReadElementObject(() => new VideoSourceModeExtension());
                return true;
            default:
                // Returning false marks the element as not consumed by this type.
                return false;
        }
    }

    protected override void EndXmlRead(IXmlReader reader) {
        // Runs after all attributes and elements are read, tidying the array that Append grew.
        reader.Trim(ref this.anyAttrField);
    }

    /// <summary>
    /// These give the name and namespace this type reports for itself to the XmlContract base.
    /// </summary>
    protected override string XmlTypeName => "VideoSourceMode";
    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/media/wsdl";
}

/// <summary>
/// Holds arbitrary extension elements. It accepts whatever child elements appear and writes them
/// back unchanged.
/// </summary>
[XmlType(Namespace = "http://www.onvif.org/ver10/media/wsdl")]
public class VideoSourceModeExtension : XmlContract {

    private System.Xml.XmlElement[] anyField;

    [XmlAnyElement(Order = 0)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        // Every child element is appended regardless of name or namespace, so this method always
        // reports it consumed.
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }

    protected override string XmlTypeName => "VideoSourceModeExtension";
    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/media/wsdl";
}
