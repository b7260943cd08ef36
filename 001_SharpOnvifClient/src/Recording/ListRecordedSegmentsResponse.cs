/*
 * Wraps the reply to a recorded segment listing in one Results element holding a
 * SegmentListResult, with the element and its type both in the recording WSDL namespace. For a
 * matching element, the reader builds a fresh SegmentListResult, which then collects its own
 * Segment entries and HasMoreResults flag.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'ListRecordedSegmentsResponse'.
/// </summary>
[XmlRootAttribute(@"ListRecordedSegmentsResponse", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class ListRecordedSegmentsResponse : XmlContract
{
    private SegmentListResult resultsField;

    /// <summary>
    /// Gets or sets the 'Results' property.
    /// </summary>
    [XmlElement(Order = 0)]
    public SegmentListResult Results
    {
        get => this.resultsField;
        set => this.resultsField = value;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public ListRecordedSegmentsResponse()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public ListRecordedSegmentsResponse(SegmentListResult results)
    {
        this.resultsField = results;
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The Results element is written from whatever the field holds; no default
        // SegmentListResult is created here.
        writer.WriteElement(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"Results", value: this.resultsField, typeNamespace: @"http://www.onvif.org/ver10/recording/wsdl", typeName: @"SegmentListResult");
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == @"Results" && reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl")
        {
            // A second Results element replaces the first rather than merging with it.
            this.resultsField = reader.ReadElementObject(() => new SegmentListResult());
            return true;
        }

        return false;
    }
}
