/*
 * Carries the reply to GetImagingSettings: one ImagingSettings element whose content is an
 * ImagingSettings20 object from the shared Onvif types. Writing passes the element name with its
 * schema type name, and reading fills a newly created ImagingSettings20.
 */
namespace SharpOnvifClient.Imaging
{
    [global::System.Xml.Serialization.XmlRootAttribute("GetImagingSettingsResponse", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetImagingSettingsResponse : global::SharpOnvifCommon.Xml.XmlContract
    {
        private SharpOnvifCommon.Onvif.ImagingSettings20 imagingSettingsField;
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharpOnvifCommon.Onvif.ImagingSettings20 ImagingSettings {
            get {
                return this.imagingSettingsField;
            }
            set {
                this.imagingSettingsField = value;
            }
        }

        public GetImagingSettingsResponse()
        {
        }

        public GetImagingSettingsResponse(SharpOnvifCommon.Onvif.ImagingSettings20 imagingSettings)
        {
            this.imagingSettingsField = imagingSettings;
        }

        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The element sits in the imaging wsdl namespace, while its type name
            // ImagingSettings20 belongs to the ver10 schema namespace, so the two namespace
            // arguments differ.
            writer.WriteElement("http://www.onvif.org/ver20/imaging/wsdl", "ImagingSettings", this.ImagingSettings, "http://www.onvif.org/ver10/schema", "ImagingSettings20");
        }

        protected override bool ReadXmlElement(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ImagingSettings" when reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl":
                    // The lambda creates the ImagingSettings20 that is filled from the element;
                    // any other child returns false and leaves ImagingSettings as it was.
                    this.ImagingSettings = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.ImagingSettings20());
                    return true;
                default:
                    return false;
            }
        }
    }
}
