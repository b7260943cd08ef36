/*
 * Carries the reply to GetCurrentPreset: one Preset element whose content is an ImagingPreset
 * object. The writer names both the element and its schema type, and the reader builds a fresh
 * ImagingPreset through a factory to be filled from the element.
 */
namespace SharpOnvifClient.Imaging
{
    [global::System.Xml.Serialization.XmlRootAttribute("GetCurrentPresetResponse", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetCurrentPresetResponse : global::SharpOnvifCommon.Xml.XmlContract
    {
        private ImagingPreset presetField;
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ImagingPreset Preset {
            get {
                return this.presetField;
            }
            set {
                this.presetField = value;
            }
        }

        public GetCurrentPresetResponse()
        {
        }

        public GetCurrentPresetResponse(ImagingPreset preset)
        {
            this.presetField = preset;
        }

        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The element and its type share the imaging namespace here, and a null Preset is
            // passed to WriteElement as it stands.
            writer.WriteElement("http://www.onvif.org/ver20/imaging/wsdl", "Preset", this.Preset, "http://www.onvif.org/ver20/imaging/wsdl", "ImagingPreset");
        }

        protected override bool ReadXmlElement(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Preset" when reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl":
                    // The lambda supplies the instance that ReadElementObject fills; any other
                    // child element returns false below.
                    this.Preset = reader.ReadElementObject(() => new ImagingPreset());
                    return true;
                default:
                    return false;
            }
        }
    }
}
