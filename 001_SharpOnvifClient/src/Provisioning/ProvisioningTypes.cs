/*
 * Defines the message bodies for the provisioning Stop, TiltMove and ZoomMove operations. Each
 * type is serialized by hand through XmlContract overrides rather than by attributes alone.
 * Request types write their fields as child elements in the provisioning namespace, in the same
 * order as their XmlElement Order values. On read, they accept an element only when both its local
 * name and its namespace match, and store its text. Direction enums go through EnumXml in both
 * directions. Response types declare no fields, and an internal factory forwards type lookup by
 * namespace and name to the common library.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Provisioning;

[XmlRoot("Stop", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl")]
public class StopRequest : XmlContract
{
    /// <summary>
    /// Holds the VideoSource token. It stays null until the constructor or the setter assigns it.
    /// </summary>
    private string videoSourceField;

    [XmlElement(Order = 0)]
    public string VideoSource
    {
        get { return videoSourceField; }
        set { videoSourceField = value; }
    }

    public StopRequest()
    {
    }

    public StopRequest(string videoSource)
    {
        videoSourceField = videoSource;
    }

    #region IXmlContract implementation

    /// <summary>
    /// Writes only VideoSource. The name and namespace here must match the checks in
    /// ReadXmlElement, or a written request would not read back into this field.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "VideoSource", videoSourceField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Both checks must pass. A VideoSource element in any other namespace returns false and
        // leaves the field as it was.
        if (reader.LocalName == "VideoSource" && reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl")
        {
            this.videoSourceField = reader.ReadElementText();
            return true;
        }
        return false;
    }

    #endregion
}

/// <summary>
/// Declares no fields or overrides of its own, so any content handling comes from XmlContract.
/// </summary>
[XmlRoot("StopResponse", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl")]
public class StopResponse : XmlContract
{
    public StopResponse()
    {
    }
}

[XmlRoot("TiltMove", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl")]
public class TiltMoveRequest : XmlContract
{
    private string videoSourceField;

    private TiltDirection directionField;

    /// <summary>
    /// Timeout is kept as a string. Reading stores the element text verbatim, for example "PT5S",
    /// with no parsing or range check.
    /// </summary>
    private string timeoutField;

    [XmlElement(Order = 0)]
    public string VideoSource
    {
        get { return videoSourceField; }
        set { videoSourceField = value; }
    }

    [XmlElement(Order = 1)]
    public TiltDirection Direction
    {
        get { return directionField; }
        set { directionField = value; }
    }

    /// <summary>
    /// The duration DataType is only an attribute. The hand-written WriteXmlContent below writes
    /// timeoutField exactly as given.
    /// </summary>
    [XmlElement(Order = 2, DataType = "duration")]
    public string Timeout
    {
        get { return timeoutField; }
        set { timeoutField = value; }
    }

    public TiltMoveRequest()
    {
    }

    public TiltMoveRequest(string videoSource, TiltDirection direction, string timeout)
    {
        videoSourceField = videoSource;
        directionField = direction;
        timeoutField = timeout;
    }

    #region IXmlContract implementation

    /// <summary>
    /// The writes follow VideoSource, Direction, Timeout, matching Order 0, 1 and 2 on the
    /// properties.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "VideoSource", videoSourceField);
        // If Direction was never set, directionField holds the enum's default value, and that
        // value is what gets written.
        writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Direction", EnumXml.ToXml(directionField));
        writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Timeout", timeoutField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Matches on local name first, then checks the namespace inside each case. An unknown name
        // and a known name in the wrong namespace both return false.
        switch (reader.LocalName)
        {
            case "VideoSource":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl")
                {
                    this.videoSourceField = reader.ReadElementText();
                    return true;
                }
                return false;
            case "Direction":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl")
                {
                    // Text-to-enum conversion, including any handling of unrecognized text, is
                    // left to EnumXml.ParseTiltDirection.
                    this.directionField = EnumXml.ParseTiltDirection(reader.ReadElementText());
                    return true;
                }
                return false;
            case "Timeout":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl")
                {
                    this.timeoutField = reader.ReadElementText();
                    return true;
                }
                return false;
            default:
                return false;
        }
    }

    #endregion
}

[XmlRoot("TiltMoveResponse", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl")]
public class TiltMoveResponse : XmlContract
{
    public TiltMoveResponse()
    {
    }
}

/// <summary>
/// Same layout and element order as TiltMoveRequest, but Direction is a ZoomDirection.
/// </summary>
[XmlRoot("ZoomMove", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl")]
public class ZoomMoveRequest : XmlContract
{
    private string videoSourceField;

    private ZoomDirection directionField;

    private string timeoutField;

    [XmlElement(Order = 0)]
    public string VideoSource
    {
        get { return videoSourceField; }
        set { videoSourceField = value; }
    }

    [XmlElement(Order = 1)]
    public ZoomDirection Direction
    {
        get { return directionField; }
        set { directionField = value; }
    }

    [XmlElement(Order = 2, DataType = "duration")]
    public string Timeout
    {
        get { return timeoutField; }
        set { timeoutField = value; }
    }

    public ZoomMoveRequest()
    {
    }

    public ZoomMoveRequest(string videoSource, ZoomDirection direction, string timeout)
    {
        videoSourceField = videoSource;
        directionField = direction;
        timeoutField = timeout;
    }

    #region IXmlContract implementation

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "VideoSource", videoSourceField);
        writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Direction", EnumXml.ToXml(directionField));
        writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Timeout", timeoutField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "VideoSource":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl")
                {
                    this.videoSourceField = reader.ReadElementText();
                    return true;
                }
                return false;
            case "Direction":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl")
                {
                    // Uses the zoom parser, not the tilt one, so the parsed value matches the
                    // ZoomDirection field type.
                    this.directionField = EnumXml.ParseZoomDirection(reader.ReadElementText());
                    return true;
                }
                return false;
            case "Timeout":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl")
                {
                    this.timeoutField = reader.ReadElementText();
                    return true;
                }
                return false;
            default:
                return false;
        }
    }

    #endregion
}

[XmlRoot("ZoomMoveResponse", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl")]
public class ZoomMoveResponse : XmlContract
{
    public ZoomMoveResponse()
    {
    }
}

internal static class XmlTypeFactory
{
    /// <summary>
    /// Passes both arguments through unchanged, so lookups in this namespace give the same result
    /// as SharpOnvifCommon.Onvif.XmlTypeFactory.Create.
    /// </summary>
    public static XmlContract Create(string ns, string name)
    {
        return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
    }
}
