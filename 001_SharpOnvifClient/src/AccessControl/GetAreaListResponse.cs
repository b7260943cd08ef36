/*
 * Carries a page of Area objects and the NextStartReference string that came with it.
 * NextStartReference is written first and each Area follows as its own element. Reading takes the
 * two element names in any order, replacing the string and adding Areas through reader.Append, and
 * EndXmlRead then passes the array to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAreaListResponse", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAreaListResponse : XmlContract
    {
        private string nextStartReferenceField;
        
        private Area[] areaField;
        
        [XmlElement(Order=0)]
        public string NextStartReference
        {
            get
            {
                return this.nextStartReferenceField;
            }
            set
            {
                this.nextStartReferenceField = value;
            }
        }
        
        [XmlElement("Area", Order=1)]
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
        
        public GetAreaListResponse()
        {
        }
        
        public GetAreaListResponse(string nextStartReference, Area[] area)
        {
            this.nextStartReferenceField = nextStartReference;
            this.areaField = area;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written before the areas on every call, null included, which keeps Order 0. The
            // writer handles the null case.
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "NextStartReference", this.nextStartReferenceField);
            if (this.areaField != null)
            {
                // No Area elements appear for a null or empty array.
                for (int i = 0; i < this.areaField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "Area", this.areaField[i], "http://www.onvif.org/ver10/accesscontrol/wsdl", "Area");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "NextStartReference" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    this.nextStartReferenceField = reader.ReadElementText();
                    return true;
                case "Area" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    // A new Area comes from the lambda per element and is added with the field
                    // passed by reference. Two Area elements produce two Append calls on
                    // areaField.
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
