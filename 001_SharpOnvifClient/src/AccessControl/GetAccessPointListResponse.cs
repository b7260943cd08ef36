/*
 * Returns one page of AccessPoint records together with NextStartReference. Output order is
 * NextStartReference followed by one AccessPoint element per entry, matching the Order attributes,
 * while input is matched by name and namespace alone. Each AccessPoint read is created through the
 * factory passed to ReadElementObject and appended to accessPointField. EndXmlRead gives the array
 * to reader.Trim after the last element.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAccessPointListResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAccessPointListResponse : XmlContract
    {
        private string nextStartReferenceField;
        /// <summary>
        /// Filled only through reader.Append during reading, or set as a whole by the constructor
        /// or the property.
        /// </summary>
        private AccessPoint[] accessPointField;
        [XmlElement(Order = 0)]
        public string NextStartReference { get => nextStartReferenceField; set => nextStartReferenceField = value; }
        [XmlElement("AccessPoint", Order = 1)]
        public AccessPoint[] AccessPoint { get => accessPointField; set => accessPointField = value; }
        public GetAccessPointListResponse() { }
        public GetAccessPointListResponse(string nextStartReference, AccessPoint[] accessPoint)
        {
            nextStartReferenceField = nextStartReference;
            accessPointField = accessPoint;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "NextStartReference", nextStartReferenceField);
            // The null check guards only the array itself, not its entries, which go to
            // WriteElement one by one.
            if (accessPointField is not null) {
            for (var i0 = 0; i0 < accessPointField.Length; i0++) {
            writer.WriteElement(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPoint", accessPointField[i0], @"http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPoint");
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
                case "AccessPoint" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    reader.Append(ref accessPointField, reader.ReadElementObject<AccessPoint>(() => new AccessPoint()));
                    return true;
            }
            // An unmatched element returns false and leaves both fields untouched.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref accessPointField);
        }
    }
}
