/*
 * Returns the AreaInfo objects asked for by token, one AreaInfo element per array entry. Writing
 * walks the array in order. Reading creates a new AreaInfo for each matching element and adds it
 * via reader.Append, after which EndXmlRead passes the field to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAreaInfoResponse", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAreaInfoResponse : XmlContract
    {
        private AreaInfo[] areaInfoField;
        
        [XmlElement("AreaInfo", Order=0)]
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
        
        public GetAreaInfoResponse()
        {
        }
        
        public GetAreaInfoResponse(AreaInfo[] areaInfo)
        {
            this.areaInfoField = areaInfo;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Nothing is written when the array is null or empty.
            if (this.areaInfoField != null)
            {
                for (int i = 0; i < this.areaInfoField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "AreaInfo", this.areaInfoField[i], "http://www.onvif.org/ver10/accesscontrol/wsdl", "AreaInfo");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "AreaInfo" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                // Each matching element yields a new AreaInfo from the lambda, handed to Append
                // with the field by reference. An element of the same name in another namespace
                // returns false and adds nothing.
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
