/*
 * Paged listing of security level information. The request sends an optional Limit and a
 * StartReference. The response returns a NextStartReference string followed by a batch of
 * SecurityLevelInfo records. Limit is an int, so a separate specified flag decides whether it
 * appears in the XML at all: it is set by the full constructor and by reading a Limit element, and
 * it is tested before writing. Reading uses a switch on the local name and then checks the
 * namespace, and only the response has an array that needs Trim at the end.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AuthenticationBehavior
{
    [XmlRoot("GetSecurityLevelInfoList", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetSecurityLevelInfoListRequest : XmlContract
    {
        private int limitField;

        /// <summary>
        /// This flag exists because an int cannot be absent: with Limit 0 and the flag false, no
        /// Limit element is written; with the flag true, Limit 0 is sent.
        /// </summary>
        private bool limitFieldSpecified;

        private string startReferenceField;

        [XmlElement(Order = 0)]
        public int Limit
        {
            get { return limitField; }
            set { limitField = value; }
        }

        /// <summary>
        /// The flag is control state for WriteXmlContent and is never written as an element itself.
        /// </summary>
        [XmlIgnore]
        public bool LimitSpecified
        {
            get { return limitFieldSpecified; }
            set { limitFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public string StartReference
        {
            get { return startReferenceField; }
            set { startReferenceField = value; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (limitFieldSpecified)
            {
                // ToXml turns the int into its XML text form before it is written as the element's
                // content.
                writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Limit", writer.ToXml(limitField));
            }

            // Unlike Limit, StartReference has no presence check and is passed to the writer
            // whatever its value.
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "StartReference", startReferenceField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Limit":
                    // The switch matched only the local name; if the namespace differs, the break
                    // drops through to return false.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
                    {
                        // Setting the flag here means an object read from XML writes its Limit
                        // again when it is serialized.
                        this.limitField = reader.ToInt32(reader.ReadElementText());
                        this.limitFieldSpecified = true;

                        return true;
                    }
                    break;
                case "StartReference":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
                    {
                        this.startReferenceField = reader.ReadElementText();

                        return true;
                    }
                    break;
            }

            return false;
        }

        public GetSecurityLevelInfoListRequest()
        {
        }

        /// <summary>
        /// This constructor always marks Limit as specified, so any value passed, even 0, is sent.
        /// </summary>
        public GetSecurityLevelInfoListRequest(int limit, string startReference)
        {
            this.limitField = limit;
            this.limitFieldSpecified = true;
            this.startReferenceField = startReference;
        }
    }

    [XmlRoot("GetSecurityLevelInfoListResponse", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetSecurityLevelInfoListResponse : XmlContract
    {
        private string nextStartReferenceField;

        private SecurityLevelInfo[] securityLevelInfoField;

        [XmlElement(Order = 0)]
        public string NextStartReference
        {
            get { return nextStartReferenceField; }
            set { nextStartReferenceField = value; }
        }

        [XmlElement("SecurityLevelInfo", Order = 1)]
        public SecurityLevelInfo[] SecurityLevelInfo
        {
            get { return securityLevelInfoField; }
            set { securityLevelInfoField = value; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // NextStartReference is written before the items, matching its Order 0 against the
            // array's Order 1.
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "NextStartReference", nextStartReferenceField);

            if (securityLevelInfoField != null)
            {
                Array.ForEach(securityLevelInfoField, value => writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevelInfo", value, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevelInfo"));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each case is handled on its own, so reading accepts the two elements in either
            // order.
            switch (reader.LocalName)
            {
                case "NextStartReference":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
                    {
                        this.nextStartReferenceField = reader.ReadElementText();

                        return true;
                    }
                    break;
                case "SecurityLevelInfo":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
                    {
                        // SecurityLevelInfo elements pile up through Append in the order they
                        // appear.
                        reader.Append(ref securityLevelInfoField, reader.ReadElementObject(() => new SecurityLevelInfo()));

                        return true;
                    }
                    break;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the array needs finishing; the string field is complete once its element is
            // read.
            reader.Trim(ref securityLevelInfoField);
        }

        public GetSecurityLevelInfoListResponse()
        {
        }

        public GetSecurityLevelInfoListResponse(string nextStartReference, SecurityLevelInfo[] securityLevelInfo)
        {
            this.nextStartReferenceField = nextStartReference;
            this.securityLevelInfoField = securityLevelInfo;
        }
    }
}
