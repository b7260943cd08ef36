/*
 * Carries the reply that lists multicast audio decoder configurations, holding them in a nullable
 * array that is serialized by hand against the ONVIF media ver20 namespace. WriteXmlContent emits
 * one Configurations element per array item. ReadXmlElement turns each matching element into a
 * MulticastAudioDecoderConfiguration and passes it to reader.Append, and EndXmlRead passes the
 * same field to reader.Trim. Both calls take the field by ref, so the array held here can be
 * replaced during a read.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetMulticastAudioDecoderConfigurationsResponse
    : XmlContract
{
    private MulticastAudioDecoderConfiguration[]? configurationsField;

    /// <remarks />
    [XmlElement("Configurations", Order = 0)]
    public MulticastAudioDecoderConfiguration[]? Configurations
    {
        get => configurationsField;
        set => configurationsField = value;
    }

    public GetMulticastAudioDecoderConfigurationsResponse()
    {
    }

    public GetMulticastAudioDecoderConfigurationsResponse(
        MulticastAudioDecoderConfiguration[]? configurations)
    {
        configurationsField = configurations;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null array writes no elements, and so does an empty one, because the loop never runs.
        if (configurationsField is not null)
        {
            for (var i = 0; i < configurationsField.Length; i++)
            {
                writer.WriteElement(
                        "http://www.onvif.org/ver20/media/wsdl",
                        "Configurations",
                        configurationsField[i],
                        "http://www.onvif.org/ver10/schema",
                        nameof(MulticastAudioDecoderConfiguration));
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Both the local name and the namespace must match. A Configurations element in any other
        // namespace skips this branch and returns false without being read.
        if (reader.LocalName == "Configurations" &&
            reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            reader.Append(
                ref configurationsField,
                reader.ReadElementObject(
                    static () => new MulticastAudioDecoderConfiguration()));
            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref configurationsField);
    }
}
