/*
 * Carries one page of AreaInfo results plus a NextStartReference string. They are written in that
 * order: NextStartReference, then one AreaInfo element per array entry. Reading accepts the two
 * element names in any order. It replaces the reference string and adds each AreaInfo through
 * reader.Append, and EndXmlRead passes the array to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAreaInfoListResponse", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAreaInfoListResponse : XmlContract
    {
        private string nextStartReferenceField;
        
        private AreaInfo[] areaInfoField;
        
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
        
        [XmlElement("AreaInfo", Order=1)]
        public AreaInfo[] AreaInfo
        {
            get
            {
                return this.areaInfoField;
            }
            set
            {
                this.areaInfoField = value;
            }
        }
        
        public GetAreaInfoListResponse()
        {
        }
        
        public GetAreaInfoListResponse(string nextStartReference, AreaInfo[] areaInfo)
        {
            this.nextStartReferenceField = nextStartReference;
            this.areaInfoField = areaInfo;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // NextStartReference goes out first on every call, even when null, which matches Order
            // 0 on its property. What a null value produces is up to the writer.
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "NextStartReference", this.nextStartReferenceField);
            if (this.areaInfoField != null)
            {
                // A null or empty areaInfoField emits no AreaInfo elements.
                for (int i = 0; i < this.areaInfoField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "AreaInfo", this.areaInfoField[i], "http://www.onvif.org/ver10/accesscontrol/wsdl", "AreaInfo");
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
                case "AreaInfo" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    // The lambda creates a new AreaInfo for each element, and it is added with the
                    // field passed by reference. Three AreaInfo elements therefore mean three
                    // Append calls on the same field.
                    reader.Append(ref this.areaInfoField, reader.ReadElementObject(() => new AreaInfo()));
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.areaInfoField);
        }
    }
}
