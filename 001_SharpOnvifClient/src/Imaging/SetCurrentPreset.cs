/*
 * Carries the Imaging SetCurrentPreset exchange: the request names a video source and the preset
 * token to apply to it, and the response class is empty. Writing emits VideoSourceToken and then
 * PresetToken as text elements. Reading accepts either child only in the imaging wsdl namespace.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Imaging
{
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("SetCurrentPreset", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class SetCurrentPresetRequest : SharpOnvifCommon.Xml.XmlContract
    {
        
        private string videoSourceTokenField;
        
        /// <summary>
        /// Written as the second text element, after VideoSourceToken; null until it is assigned or
        /// read.
        /// </summary>
        private string presetTokenField;
        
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
        public string PresetToken {
            get {
                return this.presetTokenField;
            }
            set {
                this.presetTokenField = value;
            }
        }

        public SetCurrentPresetRequest()
        {

        }

        /// <summary>
        /// Sets both tokens; the parameterless constructor leaves both null.
        /// </summary>
        public SetCurrentPresetRequest(string videoSourceToken, string presetToken)
        {
            this.videoSourceTokenField = videoSourceToken;
            this.presetTokenField = presetToken;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "VideoSourceToken", this.videoSourceTokenField);
            // The write order matches the Order values 0 and 1 on the two properties.
            writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "PresetToken", this.presetTokenField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Each case checks the namespace on its own. A PresetToken element in another
            // namespace breaks out and returns false without touching either field.
            switch (reader.LocalName) {
                case "VideoSourceToken":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                        this.videoSourceTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "PresetToken":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                        this.presetTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("SetCurrentPresetResponse", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class SetCurrentPresetResponse : SharpOnvifCommon.Xml.XmlContract
    {
    }
}
