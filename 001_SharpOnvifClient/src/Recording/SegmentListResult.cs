/*
 * Holds a list of recorded segment results: a repeated Segment element of SegmentListResultSegment
 * entries, followed by a HasMoreResults boolean. Writing emits every segment in array order and
 * then the flag. Reading appends each Segment to the array as it arrives and parses HasMoreResults
 * from text, and EndXmlRead passes the segment array to reader.Trim once all children are read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using ITask = System.Threading.Tasks.Task;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'SegmentListResult'.
/// </summary>
[XmlTypeAttribute(Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class SegmentListResult : XmlContract
{
    private SegmentListResultSegment[] segmentField;
    private bool hasMoreResultsField;

    /// <summary>
    /// Gets or sets the 'Segment' property.
    /// </summary>
    [XmlElement("Segment", Order = 0)]
    public SegmentListResultSegment[] Segment
    {
        get => this.segmentField;
        set => this.segmentField = value;
    }

    /// <summary>
    /// Gets or sets the 'HasMoreResults' property.
    /// </summary>
    [XmlElement(Order = 1)]
    public bool HasMoreResults
    {
        get => this.hasMoreResultsField;
        set => this.hasMoreResultsField = value;
    }

    /// <inheritdoc/>
    protected override string XmlTypeName => @"SegmentListResult";

    /// <inheritdoc/>
    protected override string XmlTypeNamespace => @"http://www.onvif.org/ver10/recording/wsdl";

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (this.segmentField != null)
        {
            foreach (var item in this.segmentField)
            {
                // Segments are written with a null type name and namespace, unlike the other
                // nested elements here, which pass an explicit type.
                writer.WriteElement(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"Segment", value: item, typeNamespace: null, typeName: null);
            }
        }

        // HasMoreResults is always written, so false appears as an explicit element rather than
        // being left out.
        writer.WriteElementString(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"HasMoreResults", value: writer.ToXml(this.hasMoreResultsField));
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case @"Segment" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                reader.Append(ref this.segmentField, reader.ReadElementObject(() => new SegmentListResultSegment()));
                return true;
            case @"HasMoreResults" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                // The flag keeps its default of false when no HasMoreResults element is present.
                this.hasMoreResultsField = reader.ToBoolean(reader.ReadElementText());
                return true;
        }

        return false;
    }

    /// <inheritdoc/>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.segmentField);
    }
}
