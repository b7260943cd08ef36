/*
 * Request and response for GetCredentialInfoList, a paged listing. The request holds an optional
 * Limit and a StartReference; the response holds a NextStartReference and a page of CredentialInfo
 * entries. Limit is an int paired with a Specified flag, and only the flag decides whether it
 * reaches the XML. The response appends each CredentialInfo as it is read and trims the array in
 * EndXmlRead. The request has no array, so it needs no such step.
 */
namespace SharpOnvifClient.Credential
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    
    
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialInfoList", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialInfoListRequest: XmlContract {
        
        /// <summary>
        /// This value means something on the wire only while limitFieldSpecified is true.
        /// </summary>
        private int limitField;
        
        /// <summary>
        /// Set by the two-argument constructor and by parsing a Limit element. The parameterless
        /// constructor leaves it false.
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
        /// Left out of XmlSerializer output; it only controls whether WriteXmlContent emits Limit
        /// at all.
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
        
        public GetCredentialInfoListRequest()
        {
        }

        /// <summary>
        /// Marks Limit as specified, so new GetCredentialInfoListRequest(0, null) still writes a
        /// Limit element.
        /// </summary>
        public GetCredentialInfoListRequest(int limit, string startReference)
        {
            this.limitField = limit;
            this.limitFieldSpecified = true;
            this.startReferenceField = startReference;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // For example, setting Limit = 10 on a default-constructed request writes no Limit
            // until LimitSpecified is also set to true.
            if ((this.limitFieldSpecified))
            {
                writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Limit", writer.ToXml(this.limitField));
            }
            // StartReference is handed to the writer whether or not it was set.
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "StartReference", this.startReferenceField);
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Limit":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        // ToInt32 converts the element text. The flag is set as well, so the value
                        // is written back if the object is serialized again.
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
            // There is no fallback for unknown elements here: anything else returns false.
            return false;
        }
   }
    [System.Xml.Serialization.XmlRootAttribute("GetCredentialInfoListResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl", IsNullable=false)]
    public partial class GetCredentialInfoListResponse: XmlContract {
        
        /// <summary>
        /// Read and written as a single string, so a repeated element keeps only the last value
        /// read.
        /// </summary>
        private string nextStartReferenceField;
        
        private CredentialInfo[] credentialInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NextStartReference {
            get {
                return this.nextStartReferenceField;
            }
            set {
                this.nextStartReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CredentialInfo", Order=1)]
        public CredentialInfo[] CredentialInfo {
            get {
                return this.credentialInfoField;
            }
            set {
                this.credentialInfoField = value;
            }
        }

        public GetCredentialInfoListResponse()
        {
        }

        public GetCredentialInfoListResponse(string nextStartReference, CredentialInfo[] credentialInfo)
        {
            this.nextStartReferenceField = nextStartReference;
            this.credentialInfoField = credentialInfo;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written before the CredentialInfo entries, matching Order 0 and 1.
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "NextStartReference", this.nextStartReferenceField);
            if (this.credentialInfoField != null)
            {
                for (int i = 0; i < this.credentialInfoField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "CredentialInfo", this.credentialInfoField[i], "http://www.onvif.org/ver10/credential/wsdl", "CredentialInfo");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "NextStartReference":
                    // Negated namespace test: a NextStartReference from a foreign namespace breaks
                    // out of the switch, and the method returns false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        break;
                    }
                    this.nextStartReferenceField = reader.ReadElementText();
                    return true;
                case "CredentialInfo":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        // Entries accumulate in document order across repeated CredentialInfo
                        // elements.
                        reader.Append(ref this.credentialInfoField, reader.ReadElementObject(() => new CredentialInfo()));
                        return true;
                    }
                    break;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs once, after the last child of the response has been read.
            reader.Trim(ref this.credentialInfoField);
        }
    }
}
