/*
 * Defines the GetDot11Capabilities request and response. The request holds only an open-ended list
 * of arbitrary XML elements, so it claims every child element it meets and replays the list
 * through WriteAny when written. The response wraps one Dot11Capabilities object, written as an
 * element in the device WSDL namespace whose type name comes from the ONVIF schema namespace.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetDot11Capabilities", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDot11CapabilitiesRequest : XmlContract
    {
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        public GetDot11CapabilitiesRequest()
        {
        }

        public GetDot11CapabilitiesRequest(XmlElement[] any)
        {
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Returns true for every element, whatever its name or namespace, so no child is ever left
        /// unclaimed; each element read by ReadAnyElement goes to Append together with anyField by
        /// reference.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Runs after the children have been read and applies Trim to the same array that Append
        /// built up, so both calls must name the same field.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }

    [XmlRoot("GetDot11CapabilitiesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDot11CapabilitiesResponse : XmlContract
    {
        private Dot11Capabilities capabilitiesField;

        [XmlElement(Order = 0)]
        public Dot11Capabilities Capabilities
        {
            get
            {
                return this.capabilitiesField;
            }
            set
            {
                this.capabilitiesField = value;
            }
        }

        public GetDot11CapabilitiesResponse()
        {
        }

        public GetDot11CapabilitiesResponse(Dot11Capabilities capabilities)
        {
            this.capabilitiesField = capabilities;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Two namespace pairs are passed: the element itself sits in the device WSDL
            // namespace, while its type name Dot11Capabilities comes from the ONVIF schema
            // namespace.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/schema", "Dot11Capabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Capabilities":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        this.capabilitiesField = reader.ReadElementObject<Dot11Capabilities>(() => new Dot11Capabilities());
                        return true;
                    }
            }
            return false;
        }
    }
}
