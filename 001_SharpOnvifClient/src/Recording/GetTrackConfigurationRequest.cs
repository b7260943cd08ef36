/*
 * Builds the request for one track's configuration, addressed by two strings: the RecordingToken
 * of the recording and the TrackToken of the track within it. Both are written as text elements in
 * a fixed order, RecordingToken first, matching the Order values on the properties. The reader
 * accepts them in any order by switching on the local name.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'GetTrackConfigurationRequest'.
/// </summary>
[XmlRootAttribute(@"GetTrackConfiguration", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class GetTrackConfigurationRequest : XmlContract
{
    private string recordingTokenField;
    private string trackTokenField;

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
    /// Gets or sets the 'TrackToken' property.
    /// </summary>
    [XmlElement(Order = 1)]
    public string TrackToken
    {
        get => this.trackTokenField;
        set => this.trackTokenField = value;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetTrackConfigurationRequest()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetTrackConfigurationRequest(string recordingToken, string trackToken)
    {
        this.recordingTokenField = recordingToken;
        this.trackTokenField = trackToken;
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"RecordingToken", value: this.recordingTokenField);
        // TrackToken always follows RecordingToken on output, in line with Order = 1 on its
        // property.
        writer.WriteElementString(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"TrackToken", value: this.trackTokenField);
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Each case also guards on the recording WSDL namespace, so a TrackToken from another
        // namespace falls through to the false return.
        switch (reader.LocalName)
        {
            case @"RecordingToken" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                this.recordingTokenField = reader.ReadElementText();
                return true;
            case @"TrackToken" when reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl":
                this.trackTokenField = reader.ReadElementText();
                // Reading one token never clears the other, so a message with only TrackToken
                // leaves recordingTokenField as it was.
                return true;
        }

        return false;
    }
}
