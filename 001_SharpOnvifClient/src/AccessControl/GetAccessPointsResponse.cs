/*
 * Carries the access points returned for GetAccessPoints, one AccessPoint element per array entry.
 * WriteXmlContent passes each object to the writer in order. ReadXmlElement creates a new
 * AccessPoint per matching element and adds it with reader.Append, and EndXmlRead hands the
 * finished field to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAccessPointsResponse", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAccessPointsResponse : XmlContract
    {
        private AccessPoint[] accessPointField;

        [XmlElement("AccessPoint", Order=0)]
        public AccessPoint[] AccessPoint
        {
            get
            {
                return this.accessPointField;
            }
            set
            {
                this.accessPointField = value;
            }
        }

        public GetAccessPointsResponse()
        {
        }

        public GetAccessPointsResponse(AccessPoint[] accessPoint)
        {
            this.accessPointField = accessPoint;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.accessPointField != null)
            {
                // Each entry becomes its own AccessPoint element in array order. A null or empty
                // array writes nothing.
                for (int i = 0; i < this.accessPointField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPoint", this.accessPointField[i], "http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPoint");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "AccessPoint" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                // A fresh AccessPoint comes from the lambda for every element and goes to Append
                // with the field passed by reference. With two AccessPoint elements, Append runs
                // twice on the same field.
                reader.Append(ref this.accessPointField, reader.ReadElementObject(() => new AccessPoint()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.accessPointField);
        }
    }
}
