/*
 * Wraps an open set of extension elements for the UploadCRL request. Every child element read is
 * appended to Any, EndXmlRead passes the array to Trim once reading ends, and WriteXmlContent
 * writes the elements back. Because ReadXmlElement always returns true, no child is left
 * unclaimed.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    public partial class UploadCRLAnyParameters : SharpOnvifCommon.Xml.XmlContract
    {

        private System.Xml.XmlElement[] anyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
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

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
