/*
 * Builds the request for a replay stream URI from a stream setup and a recording token. Both are
 * written and read as elements in the replay WSDL namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Replay;

[XmlRoot("GetReplayUri", Namespace = ReplayNamespaces.Wsdl)]
public class GetReplayUriRequest : XmlContract
{
    [XmlElement(Order = 0)]
    public StreamSetup StreamSetup { get; set; }

    [XmlElement(Order = 1)]
    public string RecordingToken { get; set; }

    public GetReplayUriRequest()
    {
    }

    public GetReplayUriRequest(StreamSetup streamSetup, string recordingToken)
    {
        StreamSetup = streamSetup;
        RecordingToken = recordingToken;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // StreamSetup is written before RecordingToken, matching the Order values 0 and 1 on the
        // properties.
        writer.WriteElement(ReplayNamespaces.Wsdl, "StreamSetup", StreamSetup, ReplayNamespaces.Schema, "StreamSetup");
        writer.WriteElementString(ReplayNamespaces.Wsdl, "RecordingToken", RecordingToken);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Checking the namespace first lets the two name tests below assume the replay WSDL
        // namespace.
        if (reader.NamespaceUri != ReplayNamespaces.Wsdl)
        {
            return false;
        }

        if (reader.LocalName == "StreamSetup")
        {
            // Only StreamSetup is parsed as a structured object; RecordingToken below is plain
            // element text.
            StreamSetup = reader.ReadElementObject(() => new StreamSetup());
            return true;
        }

        if (reader.LocalName == "RecordingToken")
        {
            RecordingToken = reader.ReadElementText();
            return true;
        }

        // Any other element name in the replay namespace is declined.
        return false;
    }
}
