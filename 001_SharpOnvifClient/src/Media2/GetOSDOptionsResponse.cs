/*
 * Holds a reply with a single OSDConfigurationOptions object, written as one OSDOptions element
 * and rebuilt on read from a fresh instance made by the factory lambda.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetOSDOptionsResponse
    : XmlContract
{
    private OSDConfigurationOptions? oSDOptionsField;

    /// <remarks />
    [XmlElement(Order = 0)]
    public OSDConfigurationOptions? OSDOptions
    {
        get => oSDOptionsField;
        set => oSDOptionsField = value;
    }

    public GetOSDOptionsResponse()
    {
    }

    public GetOSDOptionsResponse(
        OSDConfigurationOptions? oSDOptions)
    {
        oSDOptionsField = oSDOptions;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The field is passed even when null. The element stays in the ver20 media namespace,
        // while the type name comes from nameof together with the ver10 schema namespace.
        writer.WriteElement(
                "http://www.onvif.org/ver20/media/wsdl",
                "OSDOptions",
                oSDOptionsField,
                "http://www.onvif.org/ver10/schema",
                nameof(OSDConfigurationOptions));
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "OSDOptions" &&
            reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            // The static lambda supplies a new empty object for ReadElementObject to fill. A
            // repeated OSDOptions element replaces the earlier result instead of adding to it.
            oSDOptionsField = reader.ReadElementObject(
                static () => new OSDConfigurationOptions());
            return true;
        }

        return false;
    }
}
