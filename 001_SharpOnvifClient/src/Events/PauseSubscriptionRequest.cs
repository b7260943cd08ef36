/*
 * Body of a WS-BaseNotification PauseSubscription request, carrying only extension elements. Every
 * child read is appended to Any whatever its name, and writing emits the same elements back.
 * Because of this the message round-trips its extras unchanged.
 */
using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    /// <remarks/>
    [XmlRoot("PauseSubscription", Namespace = "http://docs.oasis-open.org/wsn/b-2")]
    public class PauseSubscriptionRequest : XmlContract
    {
        private XmlElement[] anyField;

        /// <remarks/>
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

        /// <remarks/>
        public PauseSubscriptionRequest()
        {
        }

        public PauseSubscriptionRequest(XmlElement[] any)
        {
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // No name check: each child, in any namespace, becomes an Any entry and the method
            // returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
