/*
 * Asks for a page of area info using an optional integer Limit and a StartReference string. Limit
 * is paired with a separate specified flag. WriteXmlContent emits Limit only when that flag is
 * set, then StartReference, following the Order attributes. ReadXmlElement accepts either element
 * in the access control namespace and turns the flag on whenever it reads a Limit.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAreaInfoList", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAreaInfoListRequest : XmlContract
    {
        private int limitField;
        
        /// <summary>
        /// Gates output of Limit. The two-argument constructor and reading a Limit element set it,
        /// but the Limit setter does not.
        /// </summary>
        private bool limitFieldSpecified;
        
        private string startReferenceField;
        
        [XmlElement(Order=0)]
        public int Limit
        {
            get
            {
                return this.limitField;
            }
            set
            {
                this.limitField = value;
            }
        }
        
        [XmlIgnore]
        public bool LimitSpecified
        {
            get
            {
                return this.limitFieldSpecified;
            }
            set
            {
                this.limitFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=1)]
        public string StartReference
        {
            get
            {
                return this.startReferenceField;
            }
            set
            {
                this.startReferenceField = value;
            }
        }
        
        public GetAreaInfoListRequest()
        {
        }
        
        public GetAreaInfoListRequest(int limit, string startReference)
        {
            // Marks Limit as specified in every case, so new GetAreaInfoListRequest(0, null) still
            // writes a Limit element for 0. Use the default constructor to leave Limit out.
            this.limitField = limit;
            this.limitFieldSpecified = true;
            this.startReferenceField = startReference;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Setting only Limit writes no Limit element, because the flag stays false. For
            // example, Limit = 10 on a default instance is skipped. LimitSpecified must be set as
            // well.
            if (this.limitFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "Limit", writer.ToXml(this.limitField));
            }
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "StartReference", this.startReferenceField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Limit" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    // The text is converted before the flag line runs. If ToInt32 throws, neither
                    // limitField nor the flag changes.
                    this.limitField = reader.ToInt32(reader.ReadElementText());
                    this.limitFieldSpecified = true;
                    return true;
                case "StartReference" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    this.startReferenceField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
