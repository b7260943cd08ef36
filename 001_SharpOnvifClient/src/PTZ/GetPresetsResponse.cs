/*
 * Gathers the PTZPreset entries of a GetPresetsResponse. Each entry is written as a Preset
 * element, not PTZPreset, typed as the ver10 schema PTZPreset. Reading passes every matching
 * Preset element to the reader's Append with the field by ref, and EndXmlRead calls Trim on the
 * field after the body.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

[XmlRoot("GetPresetsResponse", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetPresetsResponse : XmlContract
{
    private PTZPreset[]? presetField;

    [XmlElement("Preset", Order = 0)]
    public PTZPreset[]? Preset
    {
        get
        {
            return this.presetField;
        }
        set
        {
            this.presetField = value;
        }
    }

    public GetPresetsResponse()
    {
    }

    public GetPresetsResponse(PTZPreset[]? preset)
    {
        this.presetField = preset;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (this.presetField != null)
            for (int i = 0; i < this.presetField.Length; i++)
                writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Preset", this.presetField[i],
                                    "http://www.onvif.org/ver10/schema", "PTZPreset");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Matching is on the element name Preset, so an element named PTZPreset returns false even
        // in the PTZ WSDL namespace.
        if (reader.LocalName is "Preset" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            reader.Append(ref this.presetField, reader.ReadElementObject(() => new PTZPreset()));
            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.presetField);
    }
}
