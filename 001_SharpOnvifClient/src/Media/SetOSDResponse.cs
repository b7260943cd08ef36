/*
 * Models the SetOSDResponse body as an open list of arbitrary child elements. Writing emits
 * whatever anyField holds. Reading appends each child element to it regardless of name or
 * namespace, and the EndXmlRead override then passes the array to Trim.
 */
namespace SharpOnvifClient.Media
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetOSDResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetOSDResponse : XmlContract
    {
        private XmlElement[] anyField;

        [XmlAnyElement(Order=0)]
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

        public SetOSDResponse()
        {
        }

        public SetOSDResponse(XmlElement[] any)
        {
            this.anyField = any;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Always returns true, so no child element of this response is left unclaimed.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
