/*
 * Carries the Imaging Stop exchange: the request sends one video source token and the response
 * class has no content. The token is written as a single VideoSourceToken element in the imaging
 * wsdl namespace. It is read back only when both the name and the namespace match.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Imaging
{
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("Stop", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class StopRequest : SharpOnvifCommon.Xml.XmlContract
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

        public StopRequest()
        {

        }

        /// <summary>
        /// Sets the token directly; the parameterless constructor leaves it null until the property
        /// is set.
        /// </summary>
        public StopRequest(string videoSourceToken)
        {
            this.videoSourceTokenField = videoSourceToken;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "VideoSourceToken", this.videoSourceTokenField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Any other child returns false and leaves the token as it was.
            if ((reader.LocalName == "VideoSourceToken") && (reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                this.videoSourceTokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("StopResponse", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class StopResponse : SharpOnvifCommon.Xml.XmlContract
    {
    }
}
