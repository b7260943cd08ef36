/*
 * Holds the reply to a recording jobs query as a list of JobItem elements, one
 * GetRecordingJobsResponseItem each. Writing emits one element per array entry and nothing when
 * the array is null. Reading appends each matching JobItem to the array in document order, and
 * EndXmlRead passes the built array to reader.Trim once all children are read.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'GetRecordingJobsResponse'.
/// </summary>
[XmlRootAttribute(@"GetRecordingJobsResponse", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class GetRecordingJobsResponse : XmlContract
{
    private GetRecordingJobsResponseItem[] jobItemField;

    /// <summary>
    /// Gets or sets the 'JobItem' property.
    /// </summary>
    [XmlElement(@"JobItem", Order = 0)]
    public GetRecordingJobsResponseItem[] JobItem
    {
        get => this.jobItemField;
        set => this.jobItemField = value;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingJobsResponse()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingJobsResponse(GetRecordingJobsResponseItem[] jobItem)
    {
        this.jobItemField = jobItem;
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null array writes no JobItem elements at all, and an empty array writes none either,
        // so both produce the same XML.
        if (this.jobItemField != null)
        {
            foreach (var item in this.jobItemField)
            {
                writer.WriteElement(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"JobItem", value: item, typeNamespace: @"http://www.onvif.org/ver10/schema", typeName: @"GetRecordingJobsResponseItem");
            }
        }
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == @"JobItem" && reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl")
        {
            // Each match grows the array by one through reader.Append, so three JobItem elements
            // yield three entries in the same order.
            reader.Append(ref this.jobItemField, reader.ReadElementObject(() => new GetRecordingJobsResponseItem()));
            return true;
        }

        return false;
    }

    /// <inheritdoc/>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.jobItemField);
    }
}
