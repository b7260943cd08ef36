/*
 * Asks for a page of areas using an optional integer Limit and a StartReference string. A separate
 * specified flag decides whether Limit is written at all. StartReference follows it in the order
 * set by the Order attributes. Reading fills either field from a matching element and sets the
 * flag whenever a Limit arrives.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAreaList", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAreaListRequest : XmlContract
    {
        private int limitField;
        
        /// <summary>
        /// Controls whether Limit is written. Only the two-argument constructor, the LimitSpecified
        /// setter and reading a Limit element turn it on.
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
        
        public GetAreaListRequest()
        {
        }
        
        public GetAreaListRequest(int limit, string startReference)
        {
            // The constructor sets the flag unconditionally, so new GetAreaListRequest(5, "x")
            // writes Limit 5. Passing 0 still writes a Limit element.
            this.limitField = limit;
            this.limitFieldSpecified = true;
            this.startReferenceField = startReference;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // With the default constructor and only Limit = 10 assigned, this branch is skipped
            // and no Limit appears. Set LimitSpecified too.
            if (this.limitFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "Limit", writer.ToXml(this.limitField));
            }
            // StartReference is passed on each call whether or not it is null. The writer decides
            // what a null becomes.
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "StartReference", this.startReferenceField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Limit" when reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl":
                    // Conversion happens before the flag is set. A failing ToInt32 leaves both
                    // limitField and the flag as they were.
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
