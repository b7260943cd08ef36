/*
 * Carries the Imaging GetServiceCapabilities exchange: an empty request class with no fields to
 * write or read, and a response holding a single Capabilities value. The response writes and reads
 * that value as a Capabilities element in the imaging wsdl namespace.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;
namespace SharpOnvifClient.Imaging
{
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilities", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetServiceCapabilitiesRequest : SharpOnvifCommon.Xml.XmlContract
    {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetServiceCapabilitiesResponse : SharpOnvifCommon.Xml.XmlContract
    {
        
        /// <summary>
        /// Replaced by a newly created Capabilities instance each time a matching element is read.
        /// </summary>
        private Capabilities capabilitiesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Capabilities Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }

        public GetServiceCapabilitiesResponse()
        {

        }

        public GetServiceCapabilitiesResponse(Capabilities capabilities)
        {
            this.capabilitiesField = capabilities;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Unlike the options and status responses, this one puts both the element and its type
            // name in the imaging wsdl namespace.
            writer.WriteElement("http://www.onvif.org/ver20/imaging/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver20/imaging/wsdl", "Capabilities");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Any element with another name or namespace returns false and leaves the field
            // unchanged.
            if ((reader.LocalName == "Capabilities") && (reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl")) {
                this.capabilitiesField = reader.ReadElementObject(() => new Capabilities());
                return true;
            }
            return false;
        }
    }
}
