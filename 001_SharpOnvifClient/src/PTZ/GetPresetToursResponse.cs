/*
 * Collects every PresetTour listed in a GetPresetToursResponse into one array. Writing calls
 * WriteElement once per entry and does nothing when the array is null or empty. Reading hands each
 * matching element to the reader's Append with the field by ref, and EndXmlRead then calls Trim on
 * the field once the body has been read.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

[XmlRoot("GetPresetToursResponse", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetPresetToursResponse : XmlContract
{
    private PresetTour[]? presetTourField;

    [XmlElement("PresetTour", Order = 0)]
    public PresetTour[]? PresetTour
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

    public GetPresetToursResponse()
    {
    }

    public GetPresetToursResponse(PresetTour[]? presetTour)
    {
        this.presetTourField = presetTour;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (this.presetTourField != null)
            for (int i = 0; i < this.presetTourField.Length; i++)
                writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PresetTour", this.presetTourField[i],
                                    "http://www.onvif.org/ver10/schema", "PresetTour");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // For example, three PresetTour elements in the PTZ WSDL namespace lead to three Append
        // calls on the same field before Trim runs.
        if (reader.LocalName is "PresetTour" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            reader.Append(ref this.presetTourField, reader.ReadElementObject(() => new PresetTour()));
            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.presetTourField);
    }
}
