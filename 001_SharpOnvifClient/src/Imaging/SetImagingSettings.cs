/*
 * Carries the Imaging SetImagingSettings exchange: the request sends a video source token, an
 * ImagingSettings20 value and an optional ForcePersistence flag, and the response class is empty.
 * The flag is paired with a Specified field that decides whether the flag is written at all.
 * Reading sets both together, so anyone who sets the flag through the properties must keep the
 * pair in step.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Imaging
{
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("SetImagingSettings", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class SetImagingSettingsRequest : SharpOnvifCommon.Xml.XmlContract
    {
        
        private string videoSourceTokenField;
        
        private ImagingSettings20 imagingSettingsField;
        
        /// <summary>
        /// Written only when forcePersistenceFieldSpecified is true. On its own, a false here
        /// cannot be told apart from a flag that was never set.
        /// </summary>
        private bool forcePersistenceField;
        
        /// <summary>
        /// Marks the flag as present; the XmlIgnore on its property keeps this marker out of the
        /// XML itself.
        /// </summary>
        private bool forcePersistenceFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VideoSourceToken {
            get {
                return this.videoSourceTokenField;
            }
            set {
                this.videoSourceTokenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SharpOnvifCommon.Onvif.ImagingSettings20 ImagingSettings {
            get {
                return this.imagingSettingsField;
            }
            set {
                this.imagingSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool ForcePersistence {
            get {
                return this.forcePersistenceField;
            }
            set {
                this.forcePersistenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForcePersistenceSpecified {
            get {
                return this.forcePersistenceFieldSpecified;
            }
            set {
                this.forcePersistenceFieldSpecified = value;
            }
        }

        /// <summary>
        /// Leaves the Specified flag false, so ForcePersistence is left out unless
        /// ForcePersistenceSpecified is also set.
        /// </summary>
        public SetImagingSettingsRequest()
        {

        }

        /// <summary>
        /// Always marks the flag as specified, so passing false still writes a ForcePersistence
        /// element holding false.
        /// </summary>
        public SetImagingSettingsRequest(string videoSourceToken, SharpOnvifCommon.Onvif.ImagingSettings20 imagingSettings, bool forcePersistence)
        {
            this.videoSourceTokenField = videoSourceToken;
            this.imagingSettingsField = imagingSettings;
            this.forcePersistenceField = forcePersistence;
            this.forcePersistenceFieldSpecified = true;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "VideoSourceToken", this.videoSourceTokenField);
            // The element is in the imaging wsdl namespace, while its type name ImagingSettings20
            // is taken from the ver10 schema namespace.
            writer.WriteElement("http://www.onvif.org/ver20/imaging/wsdl", "ImagingSettings", this.imagingSettingsField, "http://www.onvif.org/ver10/schema", "ImagingSettings20");
            // Example: after new SetImagingSettingsRequest() and ForcePersistence = true, without
            // ForcePersistenceSpecified = true, no ForcePersistence element is written and the
            // flag never leaves the client.
            if ((this.forcePersistenceFieldSpecified == true)) {
                // ToXml turns the boolean into the text placed in the element.
                writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "ForcePersistence", writer.ToXml(this.forcePersistenceField));
            }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName) {
                case "VideoSourceToken":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                        this.videoSourceTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ImagingSettings":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                        this.imagingSettingsField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.ImagingSettings20());
                        return true;
                    }
                    break;
                case "ForcePersistence":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                        // Reading the element also marks the flag as specified, so writing the
                        // request again after a read keeps the element.
                        this.forcePersistenceField = reader.ToBoolean(reader.ReadElementText());
                        this.forcePersistenceFieldSpecified = true;
                        return true;
                    }
                    break;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("SetImagingSettingsResponse", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class SetImagingSettingsResponse : SharpOnvifCommon.Xml.XmlContract
    {
    }
}
