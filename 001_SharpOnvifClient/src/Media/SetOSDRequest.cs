/*
 * Holds an OSD configuration plus any extra XML elements as the SetOSD body. On write, OSD goes
 * first and the stored extra elements follow it. On read, the media-namespace OSD element is
 * parsed into oSDField and every other child is appended to anyField. The EndXmlRead override then
 * passes that array to Trim.
 */
namespace SharpOnvifClient.Media
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetOSD", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetOSDRequest : XmlContract
    {
        private OSDConfiguration oSDField;
        private XmlElement[] anyField;

        [XmlElement(Order=0)]
        public OSDConfiguration OSD
        {
            get
            {
                return this.oSDField;
            }
            set
            {
                this.oSDField = value;
            }
        }

        [XmlAnyElement(Order=1)]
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

        public SetOSDRequest()
        {
        }

        public SetOSDRequest(OSDConfiguration oSD, XmlElement[] any)
        {
            this.oSDField = oSD;
            this.anyField = any;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "OSD", this.oSDField, "http://www.onvif.org/ver10/schema", "OSDConfiguration");
            writer.WriteAny(this.anyField);
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both name and namespace must match. An OSD element from another namespace is not
            // parsed as a configuration; it is kept as raw XML in Any.
            if (reader.LocalName == "OSD" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                this.oSDField = reader.ReadElementObject<OSDConfiguration>(() => new OSDConfiguration());
                return true;
            }
            else
            {
                // Returns true for every element, so this override never rejects a child. anyField
                // is passed by reference so Append can replace the array.
                reader.Append(ref this.anyField, reader.ReadAnyElement());
                return true;
            }
        }
        
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
