/*
 * Builds a request to list the recorded segments of one recording within a DateTimeRange, with an
 * optional integer MaxResults. Time is written as a nested DateTimeRange element, RecordingToken
 * as text, and MaxResults only when its Specified flag is true. The reader mirrors this, parsing
 * MaxResults from text to an int and raising the flag.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'ListRecordedSegmentsRequest'.
/// </summary>
[XmlRootAttribute(@"ListRecordedSegments", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class ListRecordedSegmentsRequest : XmlContract
{
    private DateTimeRange timeField;
    private string recordingTokenField;
    private int maxResultsField;
    /// <summary>
    /// Controls whether MaxResults is emitted; while it is false, a MaxResults of 0 is left out
    /// entirely rather than sent as 0.
    /// </summary>
    private bool maxResultsFieldSpecified;

    /// <summary>
    /// Gets or sets the 'Time' property.
    /// </summary>
    [XmlElement(Order = 0)]
    public DateTimeRange Time
    {
        get => this.timeField;
        set => this.timeField = value;
    }

    /// <summary>
    /// Gets or sets the 'RecordingToken' property.
    /// </summary>
    [XmlElement(Order = 1)]
    public string RecordingToken
    {
        get => this.recordingTokenField;
        set => this.recordingTokenField = value;
    }

    /// <summary>
    /// Gets or sets the 'MaxResults' property.
    /// </summary>
    [XmlElement(Order = 2)]
    public int MaxResults
    {
        get => this.maxResultsField;
        set => this.maxResultsField = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether 'MaxResults' has a value to serialize.
    /// </summary>
    [XmlIgnore()]
    public bool MaxResultsSpecified
    {
        get => this.maxResultsFieldSpecified;
        set => this.maxResultsFieldSpecified = value;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public ListRecordedSegmentsRequest()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public ListRecordedSegmentsRequest(DateTimeRange time, string recordingToken, int maxResults)
    {
        this.timeField = time;
        this.recordingTokenField = recordingToken;
        this.maxResultsField = maxResults;
        // The three-argument constructor always marks MaxResults as specified, so a request built
        // with maxResults 0 sends a MaxResults element of 0. Use the parameterless constructor to
        // omit it.
        this.maxResultsFieldSpecified = true;
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Time and RecordingToken are written unconditionally, in Order 0 and 1, before the
        // optional MaxResults.
        writer.WriteElement(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"Time", value: this.timeField, typeNamespace: @"http://www.onvif.org/ver10/schema", typeName: @"DateTimeRange");
        writer.WriteElementString(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"RecordingToken", value: this.recordingTokenField);
        if (this.maxResultsFieldSpecified)
        {
            writer.WriteElementString(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"MaxResults", value: writer.ToXml(this.maxResultsField));
        }
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case @"Time" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                this.timeField = reader.ReadElementObject(() => new DateTimeRange());
                return true;
            case @"RecordingToken" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                this.recordingTokenField = reader.ReadElementText();
                return true;
            case @"MaxResults" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                // The text goes through reader.ToInt32; for example, <MaxResults>50</MaxResults>
                // sets the field to 50 and the flag to true.
                this.maxResultsField = reader.ToInt32(reader.ReadElementText());
                this.maxResultsFieldSpecified = true;
                return true;
        }

        return false;
    }
}
