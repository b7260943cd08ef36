/*
 * Requests one page of access point records, bounded by an optional Limit and positioned by
 * StartReference. Because Limit is an int, its presence is tracked in limitFieldSpecified.
 * WriteXmlContent omits Limit while that flag is false, and ReadXmlElement sets the flag whenever
 * a Limit element arrives.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAccessPointList", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAccessPointListRequest : XmlContract
    {
        private int limitField;
        private bool limitFieldSpecified;
        private string startReferenceField;
        [XmlElement(Order = 0)]
        public int Limit { get => limitField; set => limitField = value; }
        [XmlIgnore]
        public bool LimitSpecified { get => limitFieldSpecified; set => limitFieldSpecified = value; }
        [XmlElement(Order = 1)]
        public string StartReference { get => startReferenceField; set => startReferenceField = value; }
        /// <summary>
        /// The parameterless constructor leaves the flag false and StartReference null. The other
        /// constructor marks Limit as specified even for a limit of 0.
        /// </summary>
        public GetAccessPointListRequest() { }
        public GetAccessPointListRequest(int limit, string startReference)
        {
            limitField = limit;
            limitFieldSpecified = true;
            startReferenceField = startReference;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (limitFieldSpecified) {
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "Limit", writer.ToXml(limitField));
            }
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "StartReference", startReferenceField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Limit" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    // The flag is set together with the value, so a request read from XML writes
                    // its Limit back out.
                    limitField = reader.ToInt32(reader.ReadElementText());
                    limitFieldSpecified = true;
                    return true;
                case "StartReference" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    startReferenceField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
