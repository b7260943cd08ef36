/*
 * Holds the single PresetTour returned by GetPresetTour and maps it to a PresetTour element in the
 * PTZ WSDL namespace, with the type named in the ver10 schema namespace.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

[XmlRoot("GetPresetTourResponse", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetPresetTourResponse : XmlContract
{
    private PresetTour? presetTourField;

    [XmlElement(Order = 0)]
    public PresetTour? PresetTour
    {
        get
        {
            return this.presetTourField;
        }
        set
        {
            this.presetTourField = value;
        }
    }

    public GetPresetTourResponse()
    {
    }

    public GetPresetTourResponse(PresetTour? presetTour)
    {
        this.presetTourField = presetTour;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PresetTour", this.presetTourField,
                            "http://www.onvif.org/ver10/schema", "PresetTour");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Returns true only after consuming a PresetTour element in the PTZ WSDL namespace; the
        // newly read object replaces any tour already stored.
        if (reader.LocalName is "PresetTour" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            this.presetTourField = reader.ReadElementObject(() => new PresetTour());
            return true;
        }

        return false;
    }
}
