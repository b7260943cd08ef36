/*
 * Holds a subscription policy as nothing but arbitrary XML elements. Writing emits the Any array.
 * Reading appends each child, whatever its name or namespace, and reports it handled. At the end,
 * EndXmlRead passes the array to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifClient;

namespace SharpOnvifClient.Events
{
    public class SubscribeSubscriptionPolicy : XmlContract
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

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
