/*
 * Request and response for GetCredentialList, the paged listing of full credentials. An optional
 * Limit and a StartReference go out; a NextStartReference and a page of OnvifCredential objects
 * come back. A separate flag tracks whether Limit is present, because an int has no null. In the
 * response, the name strings for each entry are Credential. Because those names are literals,
 * renaming the OnvifCredential class does not change the XML.
 */
namespace SharpOnvifClient.Credential
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    
    
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialList", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialListRequest: XmlContract {
        
        /// <summary>
        /// Carries the limit value; whether it is sent depends only on limitFieldSpecified.
        /// </summary>
        private int limitField;
        
        /// <summary>
        /// False after the parameterless constructor. True after the two-argument constructor or
        /// after a Limit element has been read.
        /// </summary>
        private bool limitFieldSpecified;
        
        private string startReferenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        /// <summary>
        /// Must be set to true along with Limit for Limit to be written; the flag itself is never
        /// an XML element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LimitSpecified {
            get {
                return this.limitFieldSpecified;
            }
            set {
                this.limitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StartReference {
            get {
                return this.startReferenceField;
            }
            set {
                this.startReferenceField = value;
            }
        }

        public GetCredentialListRequest()
        {
        }

        /// <summary>
        /// A limit passed here is always marked as specified. To send no Limit, use the
        /// parameterless constructor or clear LimitSpecified afterwards.
        /// </summary>
        public GetCredentialListRequest(int limit, string startReference)
        {
            this.limitField = limit;
            this.limitFieldSpecified = true;
            this.startReferenceField = startReference;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // With LimitSpecified false, the Limit element is omitted entirely, even if limitField
            // holds a non-zero value.
            if ((this.limitFieldSpecified))
            {
                writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Limit", writer.ToXml(this.limitField));
            }
            // Written after the optional Limit, matching their Order values.
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "StartReference", this.startReferenceField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Limit":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        // Parsing sets the flag too, so a request read from XML with a Limit
                        // writes that Limit back.
                        this.limitField = reader.ToInt32(reader.ReadElementText());
                        this.limitFieldSpecified = true;
                        return true;
                    }
                    break;
                case "StartReference":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        this.startReferenceField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            // Unmatched names or namespaces return false; this request keeps no Any list.
            return false;
        }
    }
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialListResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialListResponse: XmlContract {
        
        private string nextStartReferenceField;
        
        /// <summary>
        /// Holds OnvifCredential objects, although the XML calls each one Credential.
        /// </summary>
        private OnvifCredential[] credentialField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NextStartReference {
            get {
                return this.nextStartReferenceField;
            }
            set {
                this.nextStartReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Credential", Order=1)]
        public OnvifCredential[] Credential {
            get {
                return this.credentialField;
            }
            set {
                this.credentialField = value;
            }
        }

        public GetCredentialListResponse()
        {
        }

        public GetCredentialListResponse(string nextStartReference, OnvifCredential[] credential)
        {
            this.nextStartReferenceField = nextStartReference;
            this.credentialField = credential;
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "NextStartReference", this.nextStartReferenceField);
            // For a null or empty array, no Credential elements are written.
            if (this.credentialField != null)
            {
                for (int i = 0; i < this.credentialField.Length; i++)
                {
                    // The name strings passed here are Credential, not the class name
                    // OnvifCredential.
                    writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Credential", this.credentialField[i], "http://www.onvif.org/ver10/credential/wsdl", "Credential");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "NextStartReference":
                    // A NextStartReference in another namespace leaves the switch and ends in
                    // return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        break;
                    }
                    this.nextStartReferenceField = reader.ReadElementText();
                    return true;
                case "Credential":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        // Each Credential child becomes a new OnvifCredential, appended after the
                        // previous ones.
                        reader.Append(ref this.credentialField, reader.ReadElementObject(() => new OnvifCredential()));
                        return true;
                    }
                    break;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Called once after reading, on the array that Append grew.
            reader.Trim(ref this.credentialField);
        }
    }
}
