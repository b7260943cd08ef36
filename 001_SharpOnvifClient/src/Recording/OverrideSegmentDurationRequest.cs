/*
 * Builds a request that overrides the segment duration of a recording configuration, carrying
 * three strings: TargetSegmentDuration, Expiration and RecordingConfiguration. The two durations
 * stay strings, with the XML duration data type noted on their properties, so no TimeSpan
 * conversion happens here; values are written and read as raw text. Output order is fixed by the
 * three writes, while the reader accepts the elements in any order.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'OverrideSegmentDurationRequest'.
/// </summary>
[XmlRootAttribute(@"OverrideSegmentDuration", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class OverrideSegmentDurationRequest : XmlContract
{
    /// <summary>
    /// Holds duration text exactly as the caller supplied it, in the XML duration form; for
    /// example, PT10S means ten seconds.
    /// </summary>
    private string targetSegmentDurationField;
    private string expirationField;
    private string recordingConfigurationField;

    /// <summary>
    /// Gets or sets the 'TargetSegmentDuration' property.
    /// </summary>
    [XmlElement(Order = 0, DataType = @"duration")]
    public string TargetSegmentDuration
    {
        get => this.targetSegmentDurationField;
        set => this.targetSegmentDurationField = value;
    }

    /// <summary>
    /// Gets or sets the 'Expiration' property.
    /// </summary>
    [XmlElement(Order = 1, DataType = @"duration")]
    public string Expiration
    {
        get => this.expirationField;
        set => this.expirationField = value;
    }

    /// <summary>
    /// Gets or sets the 'RecordingConfiguration' property.
    /// </summary>
    [XmlElement(Order = 2)]
    public string RecordingConfiguration
    {
        get => this.recordingConfigurationField;
        set => this.recordingConfigurationField = value;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public OverrideSegmentDurationRequest()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public OverrideSegmentDurationRequest(string targetSegmentDuration, string expiration, string recordingConfiguration)
    {
        this.targetSegmentDurationField = targetSegmentDuration;
        this.expirationField = expiration;
        this.recordingConfigurationField = recordingConfiguration;
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The three elements are always written in this order, matching Order values 0, 1 and 2 on
        // the properties.
        writer.WriteElementString(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"TargetSegmentDuration", value: this.targetSegmentDurationField);
        writer.WriteElementString(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"Expiration", value: this.expirationField);
        writer.WriteElementString(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"RecordingConfiguration", value: this.recordingConfigurationField);
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case @"TargetSegmentDuration" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                // Duration text is stored without parsing, so PT1M stays the string PT1M rather
                // than becoming a numeric value.
                this.targetSegmentDurationField = reader.ReadElementText();
                return true;
            case @"Expiration" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                this.expirationField = reader.ReadElementText();
                return true;
            case @"RecordingConfiguration" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                // RecordingConfiguration is also read as plain text, and as with the other two
                // fields, a repeated element overwrites the earlier value.
                this.recordingConfigurationField = reader.ReadElementText();
                return true;
        }

        return false;
    }
}
