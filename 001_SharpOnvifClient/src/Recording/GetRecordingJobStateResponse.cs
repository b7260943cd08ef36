/*
 * Carries the reply to a recording job state query as a single State element of type
 * RecordingJobStateInformation. The element is written in the recording WSDL namespace and is read
 * back only when both its local name and that namespace match.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'GetRecordingJobStateResponse'.
/// </summary>
[XmlRootAttribute(@"GetRecordingJobStateResponse", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class GetRecordingJobStateResponse : XmlContract
{
    private RecordingJobStateInformation stateField;

    /// <summary>
    /// Gets or sets the 'State' property.
    /// </summary>
    [XmlElement(Order = 0)]
    public RecordingJobStateInformation State
    {
        get => this.stateField;
        set => this.stateField = value;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingJobStateResponse()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingJobStateResponse(RecordingJobStateInformation state)
    {
        this.stateField = state;
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The element sits in the recording WSDL namespace, while its type name is qualified with
        // the schema namespace; the two are passed separately and are not interchangeable.
        writer.WriteElement(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"State", value: this.stateField, typeNamespace: @"http://www.onvif.org/ver10/schema", typeName: @"RecordingJobStateInformation");
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == @"State" && reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl")
        {
            // A repeated State element replaces the earlier value rather than adding to it.
            this.stateField = reader.ReadElementObject(() => new RecordingJobStateInformation());
            return true;
        }

        return false;
    }
}
