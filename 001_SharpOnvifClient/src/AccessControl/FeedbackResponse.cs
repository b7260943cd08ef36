/*
 * Carries a Feedback reply made only of extension elements. Every child element read is appended
 * to anyField, so ReadXmlElement always returns true. EndXmlRead passes the array to reader.Trim
 * once reading finishes, and writing hands the whole array to WriteAny.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("FeedbackResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class FeedbackResponse : XmlContract
    {
        private XmlElement[] anyField;
        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any { get => anyField; set => anyField = value; }
        public FeedbackResponse() { }
        public FeedbackResponse(XmlElement[] any)
        {
            anyField = any;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The array goes to WriteAny as it is, null included.
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}
