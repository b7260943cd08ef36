/*
 * Builds the request for the options of one recording, identified by a single RecordingToken
 * string. The token is written as a plain text element in the recording WSDL namespace and is read
 * back as text.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'GetRecordingOptionsRequest'.
/// </summary>
[XmlRootAttribute(@"GetRecordingOptions", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class GetRecordingOptionsRequest : XmlContract
{
    private string recordingTokenField;

    /// <summary>
    /// Gets or sets the 'RecordingToken' property.
    /// </summary>
    [XmlElement(Order = 0)]
    public string RecordingToken
    {
        get => this.recordingTokenField;
        set => this.recordingTokenField = value;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingOptionsRequest()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingOptionsRequest(string recordingToken)
    {
        this.recordingTokenField = recordingToken;
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The token passes through unchanged; this class does no checking of its value.
        writer.WriteElementString(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"RecordingToken", value: this.recordingTokenField);
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Both the local name and the namespace must match, so a RecordingToken in another
        // namespace is not taken.
        if (reader.LocalName == @"RecordingToken" && reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl")
        {
            // Element text is stored verbatim, and a second RecordingToken element overwrites the
            // first.
            this.recordingTokenField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
