/*
 * Holds a reply that lists OSD configurations in a nullable OSDConfiguration array. Each item is
 * written as its own OSDs element. On read, each OSDs element in the ver20 media namespace is
 * built into a new OSDConfiguration and passed to reader.Append, and EndXmlRead passes the same
 * field to reader.Trim.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetOSDsResponse
    : XmlContract
{
    private OSDConfiguration[]? oSDsField;

    /// <remarks />
    [XmlElement("OSDs", Order = 0)]
    public OSDConfiguration[]? OSDs
    {
        get => oSDsField;
        set => oSDsField = value;
    }

    public GetOSDsResponse()
    {
    }

    public GetOSDsResponse(
        OSDConfiguration[]? oSDs)
    {
        oSDsField = oSDs;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null array and an empty array both produce no OSDs elements, so the written output
        // cannot tell them apart.
        if (oSDsField is not null)
        {
            for (var i = 0; i < oSDsField.Length; i++)
            {
                writer.WriteElement(
                        "http://www.onvif.org/ver20/media/wsdl",
                        "OSDs",
                        oSDsField[i],
                        "http://www.onvif.org/ver10/schema",
                        nameof(OSDConfiguration));
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "OSDs" &&
            reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            reader.Append(
                ref oSDsField,
                reader.ReadElementObject(
                    static () => new OSDConfiguration()));
            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        // Trim receives the field by ref, so it can swap in a different array instance.
        reader.Trim(ref oSDsField);
    }
}
