/*
 * Builds the Unsubscribe message body, whose only content is an array of arbitrary XML elements.
 * Writing passes the Any array to WriteAny. Reading appends every child element to it, regardless
 * of name or namespace, and hands it to reader.Trim once reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifClient;

namespace SharpOnvifClient.Events
{
    /// <summary>
    /// Request to unsubscribe the notification listener from the sending Web service.
    /// </summary>
    [XmlRoot(Namespace = "http://docs.oasis-open.org/wsn/b-2", ElementName = "Unsubscribe")]
    public class UnsubscribeRequest : XmlContract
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

        public UnsubscribeRequest()
        {
        }

        /// <summary>
        /// Stores the caller's array reference rather than a copy, so later changes to that array
        /// show up in the serialized message.
        /// </summary>
        public UnsubscribeRequest(System.Xml.XmlElement[] any)
        {
            this.anyField = any;
        }
    }

}
