/*
 * Carries the Imaging GetStatus exchange: the request sends one video source token and the
 * response carries one ImagingStatus20 value. Both classes write their single child element in the
 * imaging wsdl namespace. They parse it back only when local name and namespace both match, so an
 * element with the right name in a different namespace is not taken.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Imaging
{
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetStatus", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetStatusRequest : SharpOnvifCommon.Xml.XmlContract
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

        public GetStatusRequest()
        {

        }

        /// <summary>
        /// Convenience constructor. The parameterless one leaves the token null for callers that
        /// set the property later.
        /// </summary>
        public GetStatusRequest(string videoSourceToken)
        {
            this.videoSourceTokenField = videoSourceToken;
        }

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
    [System.Xml.Serialization.XmlRootAttribute("GetStatusResponse", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetStatusResponse : SharpOnvifCommon.Xml.XmlContract
    {
        
        /// <summary>
        /// Null until it is assigned or a Status element is read.
        /// </summary>
        private ImagingStatus20 statusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharpOnvifCommon.Onvif.ImagingStatus20 Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        public GetStatusResponse()
        {

        }

        public GetStatusResponse(SharpOnvifCommon.Onvif.ImagingStatus20 status)
        {
            this.statusField = status;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The element is named Status in the imaging wsdl namespace, but its type name
            // ImagingStatus20 comes from the ver10 schema namespace.
            writer.WriteElement("http://www.onvif.org/ver20/imaging/wsdl", "Status", this.statusField, "http://www.onvif.org/ver10/schema", "ImagingStatus20");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // The match uses the same imaging wsdl namespace that the writer uses for the element,
            // so a written response reads back into this field.
            if ((reader.LocalName == "Status") && (reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                // A new ImagingStatus20 is created for each matching element, so a later Status
                // element overwrites an earlier one.
                this.statusField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.ImagingStatus20());
                return true;
            }
            return false;
        }
    }
}
