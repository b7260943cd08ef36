/*
 * Returns a page of AccessPointInfo objects together with a NextStartReference string. Writing
 * emits NextStartReference first and then one AccessPointInfo element per array entry. Reading
 * matches each element by name and namespace, so the input order is not checked. Each
 * AccessPointInfo read is built through ReadElementObject and appended to accessPointInfoField,
 * which EndXmlRead passes to reader.Trim at the end.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAccessPointInfoListResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAccessPointInfoListResponse : XmlContract
    {
        private string nextStartReferenceField;
        private AccessPointInfo[] accessPointInfoField;
        [XmlElement(Order = 0)]
        public string NextStartReference { get => nextStartReferenceField; set => nextStartReferenceField = value; }
        [XmlElement("AccessPointInfo", Order = 1)]
        public AccessPointInfo[] AccessPointInfo { get => accessPointInfoField; set => accessPointInfoField = value; }
        public GetAccessPointInfoListResponse() { }
        public GetAccessPointInfoListResponse(string nextStartReference, AccessPointInfo[] accessPointInfo)
        {
            nextStartReferenceField = nextStartReference;
            accessPointInfoField = accessPointInfo;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "NextStartReference", nextStartReferenceField);
            // A null array emits nothing here, and an empty array emits nothing as well, so the
            // two cannot be told apart in the output.
            if (accessPointInfoField is not null) {
            for (var i0 = 0; i0 < accessPointInfoField.Length; i0++) {
            writer.WriteElement(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPointInfo", accessPointInfoField[i0], @"http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPointInfo");
            }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "NextStartReference" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    nextStartReferenceField = reader.ReadElementText();
                    return true;
                case "AccessPointInfo" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    // The factory lambda supplies a new AccessPointInfo for ReadElementObject to
                    // fill for each element read.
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
