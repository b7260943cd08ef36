/*
 * Represents the UnsubscribeResponse element, which carries only extension elements in its Any
 * array. WriteXmlContent emits that array. ReadXmlElement accepts every child by appending it
 * there and reporting it handled. EndXmlRead passes the finished array to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifClient;

namespace SharpOnvifClient.Events
{
    [XmlRoot(Namespace = "http://docs.oasis-open.org/wsn/b-2", ElementName = "UnsubscribeResponse")]
    public class UnsubscribeResponse : XmlContract
    {

        private System.Xml.XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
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

        public UnsubscribeResponse()
        {
        }

        /// <summary>
        /// Keeps a reference to the caller's array rather than a copy, so changes made to it
        /// afterwards are what gets written.
        /// </summary>
        public UnsubscribeResponse(System.Xml.XmlElement[] any)
        {
            this.anyField = any;
        }
    }

}
