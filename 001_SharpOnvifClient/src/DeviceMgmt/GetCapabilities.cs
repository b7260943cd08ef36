/*
 * Defines the GetCapabilities request, which names zero or more capability categories, and the
 * response, which holds one Capabilities object. EnumXml.ToXml turns each category into element
 * text and EnumXml.ParseCapabilityCategory turns it back, so the two must agree on every name. The
 * request collects categories with Append and finishes them with Trim in EndXmlRead. The response
 * maps a single element.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetCapabilities", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetCapabilitiesRequest : XmlContract
    {
        /// <summary>
        /// It is held as a field so that Append and Trim can take it by ref.
        /// </summary>
        private CapabilityCategory[] categoryField;

        [XmlElement("Category", Order = 0)]
        public CapabilityCategory[] Category
        {
            get { return this.categoryField; }
            set { this.categoryField = value; }
        }

        public GetCapabilitiesRequest()
        {
        }

        public GetCapabilitiesRequest(CapabilityCategory[] category)
        {
            this.Category = category;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // With a null or empty array, the request body carries no Category element at all.
            if (this.Category != null)
            {
                for (int i = 0; i < this.Category.Length; i++)
                {
                    // Each category becomes its own element, so a two-entry array yields two
                    // Category elements in array order.
                    writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Category", EnumXml.ToXml(this.Category[i]));
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Category" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // The reader only supplies the element text, and EnumXml does the enum conversion.
                reader.Append(ref this.categoryField, EnumXml.ParseCapabilityCategory(reader.ReadElementText()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.categoryField);
        }
    }

    [XmlRoot("GetCapabilitiesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetCapabilitiesResponse : XmlContract
    {
        [XmlElement(Order = 0)]
        public Capabilities Capabilities { get; set; }

        public GetCapabilitiesResponse()
        {
        }

        public GetCapabilitiesResponse(Capabilities capabilities)
        {
            this.Capabilities = capabilities;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element sits in the device namespace, while its Capabilities type is named in
            // the schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Capabilities", this.Capabilities, "http://www.onvif.org/ver10/schema", "Capabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Capabilities" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                this.Capabilities = reader.ReadElementObject<Capabilities>(() => new Capabilities());
                return true;
            }
            return false;
        }
    }
}
