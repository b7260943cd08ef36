/*
 * Wraps the PTZPresetTourOptions returned for a preset tour and maps it to one Options element in
 * the PTZ WSDL namespace, typed as the ver10 schema PTZPresetTourOptions.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

[XmlRoot("GetPresetTourOptionsResponse", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetPresetTourOptionsResponse : XmlContract
{
    private PTZPresetTourOptions? optionsField;

    [XmlElement(Order = 0)]
    public PTZPresetTourOptions? Options
    {
        get
        {
            return this.optionsField;
        }
        set
        {
            this.optionsField = value;
        }
    }

    public GetPresetTourOptionsResponse()
    {
    }

    public GetPresetTourOptionsResponse(PTZPresetTourOptions? options)
    {
        this.optionsField = options;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Options", this.optionsField, "http://www.onvif.org/ver10/schema",
                            "PTZPresetTourOptions");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // The element name is Options, not the type name, so an element named PTZPresetTourOptions
        // is not matched and returns false.
        if (reader.LocalName is "Options" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            // Each matching element replaces the stored options with a newly read object.
            this.optionsField = reader.ReadElementObject(() => new PTZPresetTourOptions());
            return true;
        }

        return false;
    }
}
