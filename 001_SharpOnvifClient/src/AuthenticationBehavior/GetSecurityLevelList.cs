/*
 * Paged listing of security levels. The request optionally bounds the batch with Limit and passes
 * a StartReference. The response returns a NextStartReference together with an array of
 * SecurityLevel objects. A bool beside Limit records whether the int should appear in the XML. It
 * is set by the two-argument constructor and by reading Limit, and left false by the empty
 * constructor. The response gathers SecurityLevel children with Append and finalizes them with
 * Trim in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AuthenticationBehavior
{
    [XmlRoot("GetSecurityLevelList", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetSecurityLevelListRequest : XmlContract
    {
        private int limitField;

        /// <summary>
        /// Limit is written only when this is true, which is how the default 0 is kept apart from a
        /// requested 0.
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
        /// Callers who set Limit through the property must also set this, or the limit is silently
        /// left out.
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
                // Example: Limit 25 with the flag true writes one Limit element whose text ToXml
                // produced from 25.
                writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Limit", writer.ToXml(limitField));
            }

            // StartReference is written unconditionally, after Limit, in Order 1 position.
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "StartReference", startReferenceField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Limit":
                    // A matching local name in a foreign namespace breaks out of the switch and
                    // ends in return false.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
                    {
                        // The element text goes through ToInt32, and the flag is raised so the
                        // value survives a write-back.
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

        public GetSecurityLevelListRequest()
        {
        }

        /// <summary>
        /// Any limit given here is marked specified, so the element is always sent for objects
        /// built this way.
        /// </summary>
        public GetSecurityLevelListRequest(int limit, string startReference)
        {
            this.limitField = limit;
            this.limitFieldSpecified = true;
            this.startReferenceField = startReference;
        }
    }

    [XmlRoot("GetSecurityLevelListResponse", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetSecurityLevelListResponse : XmlContract
    {
        private string nextStartReferenceField;

        private SecurityLevel[] securityLevelField;

        [XmlElement(Order = 0)]
        public string NextStartReference
        {
            get { return nextStartReferenceField; }
            set { nextStartReferenceField = value; }
        }

        [XmlElement("SecurityLevel", Order = 1)]
        public SecurityLevel[] SecurityLevel
        {
            get { return securityLevelField; }
            set { securityLevelField = value; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The string is written first and the SecurityLevel items follow, matching the
            // declared Order 0 then Order 1.
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "NextStartReference", nextStartReferenceField);

            if (securityLevelField != null)
            {
                Array.ForEach(securityLevelField, value => writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevel", value, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevel"));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The switch does not enforce element order; each name is accepted whenever it
            // appears.
            switch (reader.LocalName)
            {
                case "NextStartReference":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
                    {
                        this.nextStartReferenceField = reader.ReadElementText();

                        return true;
                    }
                    break;
                case "SecurityLevel":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
                    {
                        // Each SecurityLevel element is built via the factory and appended by
                        // reference to the array.
                        reader.Append(ref securityLevelField, reader.ReadElementObject(() => new SecurityLevel()));

                        return true;
                    }
                    break;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // EndXmlRead runs after all children, so Trim sees every appended SecurityLevel.
            reader.Trim(ref securityLevelField);
        }

        public GetSecurityLevelListResponse()
        {
        }

        public GetSecurityLevelListResponse(string nextStartReference, SecurityLevel[] securityLevel)
        {
            this.nextStartReferenceField = nextStartReference;
            this.securityLevelField = securityLevel;
        }
    }
}
