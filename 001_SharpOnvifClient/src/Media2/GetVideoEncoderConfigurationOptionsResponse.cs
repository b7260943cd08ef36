/*
 * Holds a reply that lists video encoder configuration options in a nullable
 * VideoEncoder2ConfigurationOptions array. One Options element is written per item. Reading turns
 * each matching Options element into a new instance and passes it to reader.Append, and EndXmlRead
 * passes the field to reader.Trim.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetVideoEncoderConfigurationOptionsResponse
    : XmlContract
{
    private VideoEncoder2ConfigurationOptions[]? optionsField;

    /// <remarks />
    [XmlElement("Options", Order = 0)]
    public VideoEncoder2ConfigurationOptions[]? Options
    {
        get => optionsField;
        set => optionsField = value;
    }

    public GetVideoEncoderConfigurationOptionsResponse()
    {
    }

    public GetVideoEncoderConfigurationOptionsResponse(
        VideoEncoder2ConfigurationOptions[]? options)
    {
        optionsField = options;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null or empty array writes no Options elements. Three items give three sibling Options
        // elements with no wrapper.
        if (optionsField is not null)
        {
            for (var i = 0; i < optionsField.Length; i++)
            {
                // The item type name comes from nameof with the ver10 schema namespace, while the
                // element itself stays in the ver20 media namespace.
                writer.WriteElement(
                        "http://www.onvif.org/ver20/media/wsdl",
                        "Options",
                        optionsField[i],
                        "http://www.onvif.org/ver10/schema",
                        nameof(VideoEncoder2ConfigurationOptions));
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Options" &&
            reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            // Append gets the field by ref, so it can replace the array as items arrive.
            reader.Append(
                ref optionsField,
                reader.ReadElementObject(
                    static () => new VideoEncoder2ConfigurationOptions()));
            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref optionsField);
    }
}
