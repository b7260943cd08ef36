/*
 * Returns full AccessPointInfo objects, each as its own AccessPointInfo element in the access
 * control namespace. WriteXmlContent serializes each array entry through WriteElement.
 * ReadXmlElement builds a new AccessPointInfo for each matching element and appends it, and
 * EndXmlRead hands the finished array to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAccessPointInfoResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAccessPointInfoResponse : XmlContract
    {
        private AccessPointInfo[] accessPointInfoField;
        [XmlElement("AccessPointInfo", Order = 0)]
        public AccessPointInfo[] AccessPointInfo { get => accessPointInfoField; set => accessPointInfoField = value; }
        public GetAccessPointInfoResponse() { }
        public GetAccessPointInfoResponse(AccessPointInfo[] accessPointInfo)
        {
            accessPointInfoField = accessPointInfo;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null or empty array produces no child elements, which leaves the response body
            // empty.
            if (accessPointInfoField is not null) {
            for (var i0 = 0; i0 < accessPointInfoField.Length; i0++) {
            writer.WriteElement(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPointInfo", accessPointInfoField[i0], @"http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPointInfo");
            }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Elements with another name or namespace return false and are not added to the array.
            if (reader.LocalName == "AccessPointInfo" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                reader.Append(ref accessPointInfoField, reader.ReadElementObject<AccessPointInfo>(() => new AccessPointInfo()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref accessPointInfoField);
        }
    }
}
