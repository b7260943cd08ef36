/*
 * Holds a reply with media profiles in a nullable MediaProfile array in the ONVIF media ver20
 * namespace. Each profile is written as its own Profiles element. Reading builds one MediaProfile
 * per matching element and passes it to reader.Append, then EndXmlRead hands the field to
 * reader.Trim.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetProfilesResponse
    : XmlContract
{
    private MediaProfile[]? profilesField;

    /// <remarks />
    [XmlElement("Profiles", Order = 0)]
    public MediaProfile[]? Profiles
    {
        get => profilesField;
        set => profilesField = value;
    }

    public GetProfilesResponse()
    {
    }

    /// <summary>
    /// The array reference is stored as given, not copied. Later edits to the caller's array show
    /// up when this object is written.
    /// </summary>
    public GetProfilesResponse(
        MediaProfile[]? profiles)
    {
        profilesField = profiles;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (profilesField is not null)
        {
            for (var i = 0; i < profilesField.Length; i++)
            {
                // The type name is the MediaProfile class name from nameof, placed in the ver20
                // media namespace instead of the ver10 schema one.
                writer.WriteElement(
                        "http://www.onvif.org/ver20/media/wsdl",
                        "Profiles",
                        profilesField[i],
                        "http://www.onvif.org/ver20/media/wsdl",
                        nameof(MediaProfile));
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Profiles" &&
            reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            reader.Append(
                ref profilesField,
                reader.ReadElementObject(
                    static () => new MediaProfile()));
            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref profilesField);
    }
}
