/*
 * Carries the Imaging GetPresets exchange: the request sends a video source token and the response
 * holds a list of ImagingPreset entries. The response writes one Preset element per array item.
 * When reading, it grows the array one element at a time through the reader's Append, then passes
 * the array to Trim in EndXmlRead. The array is therefore final only after the whole response has
 * been parsed.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Imaging
{
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetPresets", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetPresetsRequest : SharpOnvifCommon.Xml.XmlContract
    {
        
        private string videoSourceTokenField;
        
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

        public GetPresetsRequest()
        {

        }

        public GetPresetsRequest(string videoSourceToken)
        {
            this.videoSourceTokenField = videoSourceToken;
        }

        /// <summary>
        /// Same single-token layout as the other imaging requests: one VideoSourceToken element and
        /// nothing else.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "VideoSourceToken", this.videoSourceTokenField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            if ((reader.LocalName == "VideoSourceToken") && (reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                this.videoSourceTokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetPresetsResponse", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetPresetsResponse : SharpOnvifCommon.Xml.XmlContract
    {
        
        /// <summary>
        /// Null until the first Preset element is read or an array is assigned.
        /// </summary>
        private ImagingPreset[] presetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Preset", Order=0)]
        public ImagingPreset[] Preset {
            get {
                return this.presetField;
            }
            set {
                this.presetField = value;
            }
        }

        public GetPresetsResponse()
        {

        }

        public GetPresetsResponse(ImagingPreset[] preset)
        {
            this.presetField = preset;
        }

        /// <summary>
        /// A null array and an empty array both write nothing. Otherwise each item gets its own
        /// Preset element in array order, so three presets give three Preset elements.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            if ((this.presetField != null)) {
                for (int x = 0; (x < this.presetField.Length); x = (x + 1)) {
                    // Each item's type name is ImagingPreset in the imaging wsdl namespace, which
                    // matches the type name and namespace that ImagingPreset reports for itself.
                    writer.WriteElement("http://www.onvif.org/ver20/imaging/wsdl", "Preset", this.presetField[x], "http://www.onvif.org/ver20/imaging/wsdl", "ImagingPreset");
                }
            }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            if ((reader.LocalName == "Preset") && (reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                // Every Preset element takes this branch, and Append adds the newly read preset to
                // the field passed by ref. Two Preset elements therefore end with both presets in
                // the array, in document order.
                reader.Append(ref this.presetField, reader.ReadElementObject(() => new ImagingPreset()));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs after all elements are read and hands the array built by Append to Trim.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.presetField);
        }
    }
}
