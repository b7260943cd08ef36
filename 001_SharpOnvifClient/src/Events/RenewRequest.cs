/*
 * Body of a WS-BaseNotification Renew request asking for a new termination time, plus extension
 * elements. TerminationTime is kept as text, so whatever time form the caller supplies passes
 * through unparsed. Reading accepts it in the b-2 namespace, skips it when marked nil, and sends
 * every other child to Any.
 */
using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    /// <remarks/>
    [XmlRoot("Renew", Namespace = "http://docs.oasis-open.org/wsn/b-2")]
    public class RenewRequest : XmlContract
    {
        /// <summary>
        /// Null on a fresh instance, and left null when the incoming element is nil.
        /// </summary>
        private string terminationTimeField;

        private XmlElement[] anyField;

        /// <remarks/>
        [XmlElement(Order = 0, IsNullable = true)]
        public string TerminationTime
        {
            get
            {
                return this.terminationTimeField;
            }
            set
            {
                this.terminationTimeField = value;
            }
        }

        /// <remarks/>
        [XmlAnyElement(Order = 1)]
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
        public RenewRequest()
        {
        }

        public RenewRequest(string terminationTime, XmlElement[] any)
        {
            terminationTimeField = terminationTime;
            anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://docs.oasis-open.org/wsn/b-2", "TerminationTime", terminationTimeField);
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "TerminationTime" && reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2")
            {
                // A nil element is skipped rather than read, so the field keeps its previous value
                // instead of becoming an empty string.
                if (reader.IsNil())
                {
                    reader.Skip();
                }
                else
                {
                    terminationTimeField = reader.ReadElementText();
                }
                return true;
            }
            // Any child other than a b-2 TerminationTime, including ones in other namespaces, is
            // stored as an extension.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}
