/*
 * Returns the Area objects fetched by token, one Area element per array entry in order. Reading
 * makes a new Area for each matching element and adds it with reader.Append. EndXmlRead passes the
 * field to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAreasResponse", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAreasResponse : XmlContract
    {
        private Area[] areaField;
        
        [XmlElement("Area", Order=0)]
        public Area[] Area
        {
            get
            {
                return this.areaField;
            }
            set
            {
                this.areaField = value;
            }
        }
        
        public GetAreasResponse()
        {
        }
        
        public GetAreasResponse(Area[] area)
        {
            this.areaField = area;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null or empty array produces no Area elements.
            if (this.areaField != null)
            {
                for (int i = 0; i < this.areaField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "Area", this.areaField[i], "http://www.onvif.org/ver10/accesscontrol/wsdl", "Area");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Area" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                // The lambda gives a fresh Area per element for the reader to fill before Append
                // adds it. Only elements in the access control namespace are taken.
                reader.Append(ref this.areaField, reader.ReadElementObject(() => new Area()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.areaField);
        }
    }
}
