/*
 * Carries the Imaging Move exchange: the request pairs a video source token with a FocusMove
 * value, and the response class has no content. The request writes the token and then the Focus
 * element, the same order the Order attributes give. It reads each child by switching on the local
 * name and then checking for the imaging wsdl namespace.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Imaging
{
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("Move", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class MoveRequest : SharpOnvifCommon.Xml.XmlContract
    {
        
        private string videoSourceTokenField;
        
        private SharpOnvifCommon.Onvif.FocusMove focusField;
        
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
        public SharpOnvifCommon.Onvif.FocusMove Focus {
            get {
                return this.focusField;
            }
            set {
                this.focusField = value;
            }
        }

        public MoveRequest()
        {

        }

        /// <summary>
        /// Sets both fields; the parameterless constructor leaves both null.
        /// </summary>
        public MoveRequest(string videoSourceToken, SharpOnvifCommon.Onvif.FocusMove focus)
        {
            this.videoSourceTokenField = videoSourceToken;
            this.focusField = focus;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "VideoSourceToken", this.videoSourceTokenField);
            // The Focus element is in the imaging wsdl namespace, while its type name FocusMove
            // comes from the ver10 schema namespace.
            writer.WriteElement("http://www.onvif.org/ver20/imaging/wsdl", "Focus", this.focusField, "http://www.onvif.org/ver10/schema", "FocusMove");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // A known name in the wrong namespace breaks out of the switch and reaches return
            // false, the same as an unknown name, so neither field changes.
            switch (reader.LocalName) {
                case "VideoSourceToken":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                        this.videoSourceTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Focus":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                        // A new FocusMove is built for the reader to fill, replacing any previous
                        // value.
                        this.focusField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.FocusMove());
                        return true;
                    }
                    break;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("MoveResponse", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class MoveResponse : SharpOnvifCommon.Xml.XmlContract
    {
    }
}
