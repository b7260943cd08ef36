/*
 * Carries the Imaging GetOptions exchange as two XML contracts: the request holds one video source
 * token and the response holds one ImagingOptions20 value. Each class writes its content as child
 * elements in the imaging wsdl namespace. Each reads those elements back only when the local name
 * and the namespace both match, so writing and parsing use the same element names.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Imaging
{
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetOptions", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetOptionsRequest : SharpOnvifCommon.Xml.XmlContract
    {
        
        /// <summary>
        /// Null until it is set through the property, through the one-argument constructor, or by
        /// reading a matching element.
        /// </summary>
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

        public GetOptionsRequest()
        {

        }

        public GetOptionsRequest(string videoSourceToken)
        {
            this.videoSourceTokenField = videoSourceToken;
        }

        /// <summary>
        /// Writes only the VideoSourceToken child, the one element this request carries.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/imaging/wsdl", "VideoSourceToken", this.videoSourceTokenField);
        }

        /// <summary>
        /// Claims an element only when its local name and its namespace both match. A
        /// VideoSourceToken in another namespace returns false, which tells the caller the element
        /// was not consumed here.
        /// </summary>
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
    [System.Xml.Serialization.XmlRootAttribute("GetOptionsResponse", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetOptionsResponse : SharpOnvifCommon.Xml.XmlContract
    {

        private ImagingOptions20 imagingOptionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public SharpOnvifCommon.Onvif.ImagingOptions20 ImagingOptions {
            get {
                return this.imagingOptionsField;
            }
            set {
                this.imagingOptionsField = value;
            }
        }

        public GetOptionsResponse()
        {

        }

        public GetOptionsResponse(SharpOnvifCommon.Onvif.ImagingOptions20 imagingOptions)
        {
            this.imagingOptionsField = imagingOptions;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The element sits in the imaging wsdl namespace, but the type name passed with it,
            // ImagingOptions20, belongs to the ver10 schema namespace. Both namespaces are passed
            // to the writer and must stay distinct.
            writer.WriteElement("http://www.onvif.org/ver20/imaging/wsdl", "ImagingOptions", this.imagingOptionsField, "http://www.onvif.org/ver10/schema", "ImagingOptions20");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            if ((reader.LocalName == "ImagingOptions") && (reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                // The factory lambda supplies a fresh ImagingOptions20 for the reader to fill.
                // Each matching element therefore replaces any earlier value instead of merging
                // into it.
                this.imagingOptionsField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.ImagingOptions20());
                return true;
            }
            return false;
        }
    }
}
