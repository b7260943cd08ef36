/*
 * Holds the reply to a recordings query as a repeated RecordingItem element, each a
 * GetRecordingsResponseItem. Writing walks the array in order and emits one element per entry,
 * skipping the whole list when the array is null. Reading appends each matching item, and
 * EndXmlRead passes the finished array to reader.Trim after all children are consumed.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'GetRecordingsResponse'.
/// </summary>
[XmlRootAttribute(@"GetRecordingsResponse", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class GetRecordingsResponse : XmlContract
{
    private GetRecordingsResponseItem[] recordingItemField;

    /// <summary>
    /// Gets or sets the 'RecordingItem' property.
    /// </summary>
    [XmlElement(@"RecordingItem", Order = 0)]
    public GetRecordingsResponseItem[] RecordingItem
    {
        get => this.recordingItemField;
        set => this.recordingItemField = value;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingsResponse()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingsResponse(GetRecordingsResponseItem[] recordingItem)
    {
        this.recordingItemField = recordingItem;
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (this.recordingItemField != null)
        {
            foreach (var item in this.recordingItemField)
            {
                // Each item is written under the recording WSDL element name, but its type name is
                // given in the schema namespace.
                writer.WriteElement(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"RecordingItem", value: item, typeNamespace: @"http://www.onvif.org/ver10/schema", typeName: @"GetRecordingsResponseItem");
            }
        }
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == @"RecordingItem" && reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl")
        {
            // Items accumulate across calls, so two RecordingItem elements leave a two-entry array
            // in document order.
            reader.Append(ref this.recordingItemField, reader.ReadElementObject(() => new GetRecordingsResponseItem()));
            return true;
        }

        return false;
    }

    /// <inheritdoc/>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.recordingItemField);
    }
}
