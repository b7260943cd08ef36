/*
 * Wraps the payload of a notification message, whose content is not typed here. Every child
 * element is collected into Any and written back through WriteAny.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NotificationMessageHolderTypeMessage in http://docs.oasis-open.org/wsn/b-2.
    /// </summary>
    [XmlType("NotificationMessageHolderTypeMessage", Namespace = "http://docs.oasis-open.org/wsn/b-2")]
    public class NotificationMessageHolderTypeMessage : XmlContract
    {
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "NotificationMessageHolderTypeMessage";

        protected override string XmlTypeNamespace => "http://docs.oasis-open.org/wsn/b-2";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The payload may use any namespace, so no name or namespace check is made. Each child
            // is appended, and the method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
