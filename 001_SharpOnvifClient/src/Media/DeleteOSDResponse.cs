/*
 * Represents the reply to an OSD deletion, which has no named content. Each child that is read is
 * appended to the extension array, and WriteAny writes that array back out.
 */
namespace SharpOnvifClient.Media
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;

    [XmlRoot("DeleteOSDResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class DeleteOSDResponse : XmlContract
    {
		private System.Xml.XmlElement[] anyField;
        [XmlAnyElement(Order=0)]
        public System.Xml.XmlElement[] Any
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

		public DeleteOSDResponse()
		{
		}

		public DeleteOSDResponse(
                    System.Xml.XmlElement[] any)
		{
            this.anyField = any;
		}

    
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }


    
        /// <summary>
        /// With no named properties to match, each child element is accepted and the method returns
        /// true on every call.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read any element
            reader.Append(ref this.anyField, reader.ReadAnyElement());
        
            return true;
        }


    
        /// <summary>
        /// Trim receives the array by ref, so it may swap in a new array.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Cleanup array elements
            reader.Trim(ref this.anyField);
        }
	}
}
