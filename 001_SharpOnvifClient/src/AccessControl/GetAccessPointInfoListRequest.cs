/*
 * Asks for one page of access point information, with an optional Limit and a StartReference.
 * Limit is an int, so whether it is sent depends on the separate limitFieldSpecified flag. The
 * two-argument constructor and reading a Limit element both set that flag, while the parameterless
 * constructor leaves it false. StartReference is always passed to the writer.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAccessPointInfoList", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAccessPointInfoListRequest : XmlContract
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
        public GetAccessPointInfoListRequest() { }
        public GetAccessPointInfoListRequest(int limit, string startReference)
        {
            limitField = limit;
            limitFieldSpecified = true;
            startReferenceField = startReference;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // For example, new GetAccessPointInfoListRequest { Limit = 10 } leaves LimitSpecified
            // false, so no Limit element is written until LimitSpecified is set to true.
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
                    // The text is converted with reader.ToInt32, and the flag is set so that
                    // writing this object again includes the Limit.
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
