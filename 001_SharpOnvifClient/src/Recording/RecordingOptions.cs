/*
 * Groups recording options into a Job element of JobOptions, a Track element of TrackOptions and
 * any further elements kept as raw XmlElement objects. Writing emits Job, then Track, then the
 * extra elements. Reading routes Job and Track by name and namespace, and appends every other
 * child element to the extras, so unknown content is kept rather than skipped. EndXmlRead passes
 * the extras array to reader.Trim after all children are read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using ITask = System.Threading.Tasks.Task;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'RecordingOptions'.
/// </summary>
[XmlTypeAttribute(Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class RecordingOptions : XmlContract
{
    private JobOptions jobField;
    private TrackOptions trackField;
    private XmlElement[] anyField;

    /// <summary>
    /// Gets or sets the 'Job' property.
    /// </summary>
    [XmlElement(Order = 0)]
    public JobOptions Job
    {
        get => this.jobField;
        set => this.jobField = value;
    }

    /// <summary>
    /// Gets or sets the 'Track' property.
    /// </summary>
    [XmlElement(Order = 1)]
    public TrackOptions Track
    {
        get => this.trackField;
        set => this.trackField = value;
    }

    /// <summary>
    /// Gets or sets the 'Any' property.
    /// </summary>
    [XmlAnyElement(Order = 2)]
    public XmlElement[] Any
    {
        get => this.anyField;
        set => this.anyField = value;
    }

    /// <inheritdoc/>
    protected override string XmlTypeName => @"RecordingOptions";

    /// <inheritdoc/>
    protected override string XmlTypeNamespace => @"http://www.onvif.org/ver10/recording/wsdl";

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"Job", value: this.jobField, typeNamespace: @"http://www.onvif.org/ver10/recording/wsdl", typeName: @"JobOptions");
        writer.WriteElement(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"Track", value: this.trackField, typeNamespace: @"http://www.onvif.org/ver10/recording/wsdl", typeName: @"TrackOptions");
        // Extra elements go last, after Job and Track, matching Order = 2 on the Any property.
        writer.WriteAny(this.anyField);
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case @"Job" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                this.jobField = reader.ReadElementObject(() => new JobOptions());
                return true;
            case @"Track" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                this.trackField = reader.ReadElementObject(() => new TrackOptions());
                return true;
        }

        // Any child that is not a Job or Track in the recording WSDL namespace falls through to
        // here and is captured, including a Job from another namespace; the method then always
        // returns true.
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    /// <inheritdoc/>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.anyField);
    }
}
