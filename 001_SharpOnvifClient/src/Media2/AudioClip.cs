/*
 * Models the Media2 AudioClip type: enable state, name, output tokens, a type string, repeat
 * settings, an optional output level and a schedule token, plus open extension elements and
 * attributes. Writing follows the property Order values, emits the two optional integers only when
 * their Specified flags are set, and ends with the extension elements. Reading matches known
 * children by name and media namespace and sends everything else, including every attribute, into
 * the extension arrays, so it returns true for all input. EndXmlRead then passes the three array
 * fields to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class AudioClip : XmlContract
{
    private bool enabledField;

    private string nameField;

    /// <summary>
    /// Repeated AudioOutputToken elements map to this array, one string per element, with no
    /// wrapper element.
    /// </summary>
    private string[] audioOutputTokenField;

    private string typeField;

    private int repeatCyclesField;

    private int repeatIntervalField;

    /// <summary>
    /// Set true by ReadXmlElement when RepeatInterval is present. On write, RepeatInterval is
    /// emitted only while this is true, so assigning RepeatInterval = 5 alone writes nothing for
    /// it.
    /// </summary>
    private bool repeatIntervalFieldSpecified;

    private int audioOutputLevelField;

    /// <summary>
    /// Same pattern for AudioOutputLevel: it is set on read when the element appears, and it alone
    /// decides whether the value is written.
    /// </summary>
    private bool audioOutputLevelFieldSpecified;

    private string scheduleTokenField;

    /// <summary>
    /// Collects child elements that ReadXmlElement does not claim, including known names in a
    /// foreign namespace. They are written back after ScheduleToken.
    /// </summary>
    private XmlElement[] anyField;

    /// <summary>
    /// Receives every attribute read on this element, since AudioClip matches no named attributes
    /// of its own.
    /// </summary>
    private XmlAttribute[] anyAttrField;

    [XmlElement(Order = 0)]
    public bool Enabled
    {
        get {
            return this.enabledField;
        }
        set {
            this.enabledField = value;
        }
    }

    [XmlElement(Order = 1)]
    public string Name
    {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }

    [XmlElement("AudioOutputToken", Order = 2)]
    public string[] AudioOutputToken
    {
        get {
            return this.audioOutputTokenField;
        }
        set {
            this.audioOutputTokenField = value;
        }
    }

    [XmlElement(Order = 3)]
    public string Type
    {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }

    [XmlElement(Order = 4)]
    public int RepeatCycles
    {
        get {
            return this.repeatCyclesField;
        }
        set {
            this.repeatCyclesField = value;
        }
    }

    [XmlElement(Order = 5)]
    public int RepeatInterval
    {
        get {
            return this.repeatIntervalField;
        }
        set {
            this.repeatIntervalField = value;
        }
    }

    [XmlIgnore]
    public bool RepeatIntervalSpecified
    {
        get {
            return this.repeatIntervalFieldSpecified;
        }
        set {
            this.repeatIntervalFieldSpecified = value;
        }
    }

    [XmlElement(Order = 6)]
    public int AudioOutputLevel
    {
        get {
            return this.audioOutputLevelField;
        }
        set {
            this.audioOutputLevelField = value;
        }
    }

    [XmlIgnore]
    public bool AudioOutputLevelSpecified
    {
        get {
            return this.audioOutputLevelFieldSpecified;
        }
        set {
            this.audioOutputLevelFieldSpecified = value;
        }
    }

    [XmlElement(Order = 7)]
    public string ScheduleToken
    {
        get {
            return this.scheduleTokenField;
        }
        set {
            this.scheduleTokenField = value;
        }
    }

    [XmlAnyElement(Order = 8)]
    public XmlElement[] Any
    {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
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

    /// <summary>
    /// These match the type name and namespace that parent contracts such as AddAudioClipRequest
    /// pass to WriteElement for an AudioClip.
    /// </summary>
    protected override string XmlTypeName => "AudioClip";

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Enabled and RepeatCycles are value types with no Specified flag, so they are always
        // written, as false and 0 when never set.
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Enabled", writer.ToXml(this.enabledField));
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Name", this.nameField);
        if (this.audioOutputTokenField != null)
        {
            for (int i = 0; i < this.audioOutputTokenField.Length; i++)
            {
                writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "AudioOutputToken", this.audioOutputTokenField[i]);
            }
        }
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Type", this.typeField);
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "RepeatCycles", writer.ToXml(this.repeatCyclesField));
        // The optional integers are gated by their flags rather than by their values, so a real 0
        // is still sent when its flag is true.
        if (this.repeatIntervalFieldSpecified)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "RepeatInterval", writer.ToXml(this.repeatIntervalField));
        }
        if (this.audioOutputLevelFieldSpecified)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "AudioOutputLevel", writer.ToXml(this.audioOutputLevelField));
        }
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ScheduleToken", this.scheduleTokenField);
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        // Every attribute, whatever its name or namespace, is added to anyAttrField through
        // reader.Append, and true is always returned.
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Enabled":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.enabledField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                }
                break;
            case "Name":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.nameField = reader.ReadElementText();
                    return true;
                }
                break;
            case "AudioOutputToken":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    // AudioOutputToken repeats, so each element's text is added to the array
                    // through reader.Append instead of replacing it.
                    reader.Append(ref this.audioOutputTokenField, reader.ReadElementText());
                    return true;
                }
                break;
            case "Type":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.typeField = reader.ReadElementText();
                    return true;
                }
                break;
            case "RepeatCycles":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.repeatCyclesField = reader.ToInt32(reader.ReadElementText());
                    return true;
                }
                break;
            case "RepeatInterval":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.repeatIntervalField = reader.ToInt32(reader.ReadElementText());
                    this.repeatIntervalFieldSpecified = true;
                    return true;
                }
                break;
            case "AudioOutputLevel":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.audioOutputLevelField = reader.ToInt32(reader.ReadElementText());
                    this.audioOutputLevelFieldSpecified = true;
                    return true;
                }
                break;
            case "ScheduleToken":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.scheduleTokenField = reader.ReadElementText();
                    return true;
                }
                break;
        }
        // Reached by any unmatched name, and by a known name in another namespace via break. The
        // element is kept as raw XML in anyField, so this method returns true for every child.
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    /// <summary>
    /// Runs reader.Trim on each array that Append calls filled during the read.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.audioOutputTokenField);
        reader.Trim(ref this.anyField);
        reader.Trim(ref this.anyAttrField);
    }
}
