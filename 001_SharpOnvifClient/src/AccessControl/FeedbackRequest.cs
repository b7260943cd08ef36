/*
 * Builds the Feedback request body from an access point token, a feedback type, any number of
 * recognition types, a text message and arbitrary extension elements. WriteXmlContent emits them
 * in that order, with one RecognitionType element per array entry, followed by the extension
 * elements. ReadXmlElement fills a named field when both name and namespace match, and it hands
 * every other element to the Any array, so it never returns false. Both arrays grow through
 * reader.Append while reading, and EndXmlRead passes each of them to reader.Trim once reading
 * ends.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("Feedback", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class FeedbackRequest : XmlContract
    {
        private string accessPointTokenField;
        private string feedbackTypeField;
        private string[] recognitionTypeField;
        private string textMessageField;
        /// <summary>
        /// Holds child elements that have no named field here. They are kept as XmlElement objects
        /// so they can be passed to WriteAny on output.
        /// </summary>
        private XmlElement[] anyField;
        [XmlElement(Order = 0)]
        public string AccessPointToken { get => accessPointTokenField; set => accessPointTokenField = value; }
        [XmlElement(Order = 1)]
        public string FeedbackType { get => feedbackTypeField; set => feedbackTypeField = value; }
        [XmlElement("RecognitionType", Order = 2)]
        public string[] RecognitionType { get => recognitionTypeField; set => recognitionTypeField = value; }
        [XmlElement(Order = 3)]
        public string TextMessage { get => textMessageField; set => textMessageField = value; }
        [XmlAnyElement(Order = 4)]
        public XmlElement[] Any { get => anyField; set => anyField = value; }
        public FeedbackRequest() { }
        public FeedbackRequest(string accessPointToken, string feedbackType, string[] recognitionType, string textMessage, XmlElement[] any)
        {
            accessPointTokenField = accessPointToken;
            feedbackTypeField = feedbackType;
            recognitionTypeField = recognitionType;
            textMessageField = textMessage;
            anyField = any;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPointToken", accessPointTokenField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "FeedbackType", feedbackTypeField);
            // A null array writes no RecognitionType elements at all. An array of three entries
            // writes three sibling elements with the same name.
            if (recognitionTypeField is not null) {
            for (var i0 = 0; i0 < recognitionTypeField.Length; i0++) {
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "RecognitionType", recognitionTypeField[i0]);
            }
            }
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "TextMessage", textMessageField);
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AccessPointToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    accessPointTokenField = reader.ReadElementText();
                    return true;
                case "FeedbackType" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    feedbackTypeField = reader.ReadElementText();
                    return true;
                // Repeated RecognitionType elements accumulate, because each one is appended to
                // the array through the ref instead of replacing it.
                case "RecognitionType" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    reader.Append(ref recognitionTypeField, reader.ReadElementText());
                    return true;
                case "TextMessage" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    textMessageField = reader.ReadElementText();
                    return true;
            }
            // This is the fallthrough for every unmatched element, including a known name in a
            // different namespace; such an element is captured rather than rejected.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref recognitionTypeField);
            reader.Trim(ref anyField);
        }
    }
}
