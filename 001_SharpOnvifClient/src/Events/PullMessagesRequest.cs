/*
 * Body of the ONVIF events PullMessages request: a wait timeout, a cap on returned messages and
 * optional extension elements. WriteXmlContent emits Timeout, MessageLimit and then the extras,
 * following the Order values on the properties. ReadXmlElement accepts the two known children in
 * any order, matched by local name and the events namespace, and routes everything else to Any.
 */
using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    /// <remarks/>
    [XmlRoot("PullMessages", Namespace = "http://www.onvif.org/ver10/events/wsdl")]
    public class PullMessagesRequest : XmlContract
    {
        /// <summary>
        /// Kept as the raw xs:duration text, such as PT5S, and sent without parsing or validation.
        /// </summary>
        private string timeoutField;
        /// <summary>
        /// A plain int, so it is always written; a default-constructed request sends 0.
        /// </summary>
        private int messageLimitField;

        private XmlElement[] anyField;

        /// <remarks/>
        [XmlElement(Order = 0, DataType = "duration")]
        public string Timeout
        {
            get
            {
                return this.timeoutField;
            }
            set
            {
                this.timeoutField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public int MessageLimit
        {
            get
            {
                return this.messageLimitField;
            }
            set
            {
                this.messageLimitField = value;
            }
        }

        /// <remarks/>
        [XmlAnyElement(Order = 2)]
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
        public PullMessagesRequest()
        {
        }

        public PullMessagesRequest(string timeout, int messageLimit, XmlElement[] any)
        {
            timeoutField = timeout;
            messageLimitField = messageLimit;
            anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "Timeout", timeoutField);
            // MessageLimit goes through writer.ToXml, while Timeout is already text.
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "MessageLimit", writer.ToXml(messageLimitField));
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Timeout" when reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl":
                    timeoutField = reader.ReadElementText();
                    return true;
                case "MessageLimit" when reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl":
                    // The element text is converted with reader.ToInt32; a later MessageLimit
                    // child overwrites an earlier one.
                    messageLimitField = reader.ToInt32(reader.ReadElementText());
                    return true;
                default:
                    // A Timeout or MessageLimit element in a different namespace lands here as an
                    // unknown extension.
                    reader.Append(ref anyField, reader.ReadAnyElement());
                    return true;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}
