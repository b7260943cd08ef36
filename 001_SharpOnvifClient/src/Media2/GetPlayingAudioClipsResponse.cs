/*
 * Holds a reply that lists playing audio clips in a nullable PlayingAudioClips array, serialized
 * against the ONVIF media ver20 namespace. Writing emits one PlayingAudioClips element per item.
 * Reading builds each matching element into a new PlayingAudioClips object and hands it to
 * reader.Append, and EndXmlRead then passes the field to reader.Trim.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetPlayingAudioClipsResponse
    : XmlContract
{
    /// <summary>
    /// The property and its element type share the name PlayingAudioClips.
    /// nameof(PlayingAudioClips) gives the same text whether it binds to the type or to the
    /// property.
    /// </summary>
    private PlayingAudioClips[]? playingAudioClipsField;

    /// <remarks />
    [XmlElement("PlayingAudioClips", Order = 0)]
    public PlayingAudioClips[]? PlayingAudioClips
    {
        get => playingAudioClipsField;
        set => playingAudioClipsField = value;
    }

    public GetPlayingAudioClipsResponse()
    {
    }

    public GetPlayingAudioClipsResponse(
        PlayingAudioClips[]? playingAudioClips)
    {
        playingAudioClipsField = playingAudioClips;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (playingAudioClipsField is not null)
        {
            for (var i = 0; i < playingAudioClipsField.Length; i++)
            {
                // In sibling responses the item type namespace is the ver10 schema. Here the type
                // namespace is the ver20 media namespace as well.
                writer.WriteElement(
                        "http://www.onvif.org/ver20/media/wsdl",
                        "PlayingAudioClips",
                        playingAudioClipsField[i],
                        "http://www.onvif.org/ver20/media/wsdl",
                        nameof(PlayingAudioClips));
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "PlayingAudioClips" &&
            reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            reader.Append(
                ref playingAudioClipsField,
                reader.ReadElementObject(
                    static () => new PlayingAudioClips()));
            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref playingAudioClipsField);
    }
}
