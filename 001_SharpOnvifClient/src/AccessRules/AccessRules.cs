/*
 * Defines the request and response messages of the ONVIF access rules service, plus its
 * ServiceCapabilities type. Every message derives from XmlContract and does its own XML mapping
 * through overridden hooks. WriteXmlAttributes and WriteXmlContent emit the fields in a fixed
 * order. ReadXmlAttribute and ReadXmlElement each take one node from the reader and return whether
 * they consumed it. Repeated child elements are collected into arrays with Append, and EndXmlRead
 * then calls Trim on each of those arrays. XmlTypeFactory at the end maps a namespace and type
 * name to a new, empty contract object, either locally or through the common ONVIF factory.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessRules {
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetAccessProfileInfoListResponse", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class GetAccessProfileInfoListResponse : XmlContract {
        
        private string nextStartReferenceField;
        
        /// <summary>
        /// Append fills this array while reading, one item for each AccessProfileInfo element, so
        /// the items keep their document order.
        /// </summary>
        private AccessProfileInfo[] accessProfileInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NextStartReference {
            get {
                return this.nextStartReferenceField;
            }
            set {
                this.nextStartReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AccessProfileInfo", Order=1)]
        public AccessProfileInfo[] AccessProfileInfo {
            get {
                return this.accessProfileInfoField;
            }
            set {
                this.accessProfileInfoField = value;
            }
        }

        public GetAccessProfileInfoListResponse() {
        }

        /// <summary>
        /// Both values are stored as given. The array is kept by reference, not copied, so later
        /// changes to the caller's array are seen by WriteXmlContent.
        /// </summary>
        public GetAccessProfileInfoListResponse(string nextStartReference, AccessProfileInfo[] accessProfileInfo) {
            nextStartReferenceField = nextStartReference;
            accessProfileInfoField = accessProfileInfo;
        }

        /// <summary>
        /// NextStartReference is written first and the AccessProfileInfo items after it, matching
        /// the Order values 0 and 1 on the properties. NextStartReference is passed to the writer
        /// without a null check, but the array is checked.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "NextStartReference", nextStartReferenceField);
            // A null array writes no AccessProfileInfo elements. An empty array also writes none,
            // because the loop never runs.
            if (accessProfileInfoField != null) {
                foreach (var item in accessProfileInfoField) {
                    // The first namespace and name are the element's. The last two give the schema
                    // type of the item, which here is the same as the element name.
                    writer.WriteElement("http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfileInfo", item, "http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfileInfo");
                }
            }
        }

        /// <summary>
        /// Returns true only when the current child element is consumed. A known local name in a
        /// different namespace reaches the break and returns false, as does any unknown name.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "NextStartReference": {
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                        nextStartReferenceField = reader.ReadElementText();
                        return true;
                    }
                    break;
                }
                case "AccessProfileInfo": {
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                        // The lambda creates a fresh AccessProfileInfo, ReadElementObject fills it
                        // from the element, and Append adds it to the array. For example, three
                        // AccessProfileInfo elements give three items in document order.
                        reader.Append(ref accessProfileInfoField, reader.ReadElementObject(() => new AccessProfileInfo()));
                        return true;
                    }
                    break;
                }
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader) {
            // Runs once element reading ends and trims the array that Append built. Classes with
            // no repeated elements, such as GetAccessProfileListRequest, do not override
            // EndXmlRead.
            reader.Trim(ref accessProfileInfoField);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetAccessProfileInfo", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class GetAccessProfileInfoRequest : XmlContract {
        
        /// <summary>
        /// Each string in this array is written as its own Token element.
        /// </summary>
        private string[] tokenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Token", Order=0)]
        public string[] Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }

        public GetAccessProfileInfoRequest() {
        }

        public GetAccessProfileInfoRequest(string[] token) {
            tokenField = token;
        }

        /// <summary>
        /// Each token is written as a separate sibling Token element, so { "a", "b" } writes two of
        /// them. A null or empty array writes no Token elements.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            if (tokenField != null) {
                foreach (var item in tokenField) {
                    writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "Token", item);
                }
            }
        }

        /// <summary>
        /// Token is the only child this request knows, so a single if is enough. Any other element,
        /// or a Token in another namespace, returns false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                // The text of each Token element is appended as it is read. Duplicates are kept
                // and the order follows the document.
                reader.Append(ref tokenField, reader.ReadElementText());
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader) {
            // Trims the token array that Append built during reading.
            reader.Trim(ref tokenField);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetAccessProfileInfoResponse", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class GetAccessProfileInfoResponse : XmlContract {
        
        /// <summary>
        /// Append collects the items of the response here, one for each AccessProfileInfo element.
        /// </summary>
        private AccessProfileInfo[] accessProfileInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AccessProfileInfo", Order=0)]
        public AccessProfileInfo[] AccessProfileInfo {
            get {
                return this.accessProfileInfoField;
            }
            set {
                this.accessProfileInfoField = value;
            }
        }

        public GetAccessProfileInfoResponse() {
        }

        public GetAccessProfileInfoResponse(AccessProfileInfo[] accessProfileInfo) {
            accessProfileInfoField = accessProfileInfo;
        }

        /// <summary>
        /// With no leading element, the output is just one AccessProfileInfo element per array
        /// item. A null array writes nothing.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            if (accessProfileInfoField != null) {
                foreach (var item in accessProfileInfoField) {
                    writer.WriteElement("http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfileInfo", item, "http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfileInfo");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "AccessProfileInfo" && reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                // Each matching element adds a newly created and filled AccessProfileInfo to the
                // end of the array.
                reader.Append(ref accessProfileInfoField, reader.ReadElementObject(() => new AccessProfileInfo()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref accessProfileInfoField);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetAccessProfileList", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class GetAccessProfileListRequest : XmlContract {
        
        /// <summary>
        /// An int cannot express "absent", so limitFieldSpecified decides whether a Limit element
        /// is written at all.
        /// </summary>
        private int limitField;
        
        /// <summary>
        /// If this is false, Limit is left out even when limitField is non-zero. If it is true, a
        /// Limit of 0 is still written as 0.
        /// </summary>
        private bool limitFieldSpecified;
        
        private string startReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Limit {
            get {
                return this.limitField;
            }
            set {
                // Setting Limit through this property does not set LimitSpecified. A caller who
                // sets Limit = 10 must also set LimitSpecified = true, or no Limit element is
                // written.
                this.limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LimitSpecified {
            get {
                return this.limitFieldSpecified;
            }
            set {
                this.limitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StartReference {
            get {
                return this.startReferenceField;
            }
            set {
                this.startReferenceField = value;
            }
        }

        public GetAccessProfileListRequest() {
        }

        /// <summary>
        /// This constructor always marks Limit as specified, so it cannot build a request without a
        /// Limit element. To omit Limit, use the parameterless constructor and set the properties.
        /// </summary>
        public GetAccessProfileListRequest(int limit, string startReference) {
            limitField = limit;
            limitFieldSpecified = true;
            startReferenceField = startReference;
        }

        /// <summary>
        /// Limit goes out only when it is flagged as specified, converted to text with ToXml.
        /// StartReference is written with no null check.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            if (limitFieldSpecified) {
                writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "Limit", writer.ToXml(limitField));
            }
            writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "StartReference", startReferenceField);
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "Limit": {
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                        // ToInt32 parses the element text into the int field. Reading a Limit
                        // element also sets the specified flag, so a parsed request writes its
                        // Limit back out.
                        limitField = reader.ToInt32(reader.ReadElementText());
                        limitFieldSpecified = true;
                        return true;
                    }
                    break;
                }
                case "StartReference": {
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                        startReferenceField = reader.ReadElementText();
                        return true;
                    }
                    break;
                }
            }
            // Returning false means the element was not consumed by this class. Neither field is
            // an array, so there is no EndXmlRead override.
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetAccessProfileListResponse", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class GetAccessProfileListResponse : XmlContract {
        
        private string nextStartReferenceField;
        
        /// <summary>
        /// Append collects the AccessProfile items here while reading, in document order.
        /// </summary>
        private AccessProfile[] accessProfileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NextStartReference {
            get {
                return this.nextStartReferenceField;
            }
            set {
                this.nextStartReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AccessProfile", Order=1)]
        public AccessProfile[] AccessProfile {
            get {
                return this.accessProfileField;
            }
            set {
                this.accessProfileField = value;
            }
        }

        public GetAccessProfileListResponse() {
        }

        public GetAccessProfileListResponse(string nextStartReference, AccessProfile[] accessProfile) {
            nextStartReferenceField = nextStartReference;
            accessProfileField = accessProfile;
        }

        /// <summary>
        /// Same order as the properties' Order values: NextStartReference, then one AccessProfile
        /// element per item. A null array writes only the first element.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "NextStartReference", nextStartReferenceField);
            if (accessProfileField != null) {
                foreach (var item in accessProfileField) {
                    writer.WriteElement("http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfile", item, "http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfile");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "NextStartReference": {
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                        nextStartReferenceField = reader.ReadElementText();
                        return true;
                    }
                    break;
                }
                case "AccessProfile": {
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                        // Each AccessProfile element becomes a new AccessProfile object, which is
                        // appended to the array.
                        reader.Append(ref accessProfileField, reader.ReadElementObject(() => new AccessProfile()));
                        return true;
                    }
                    break;
                }
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader) {
            // Trims the AccessProfile array once reading has finished.
            reader.Trim(ref accessProfileField);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetAccessProfiles", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class GetAccessProfilesRequest : XmlContract {
        
        /// <summary>
        /// Each requested token is written as one Token element. Null means none are written.
        /// </summary>
        private string[] tokenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Token", Order=0)]
        public string[] Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }

        public GetAccessProfilesRequest() {
        }

        public GetAccessProfilesRequest(string[] token) {
            tokenField = token;
        }

        /// <summary>
        /// Writes one Token element per string and writes nothing for a null array.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            if (tokenField != null) {
                foreach (var item in tokenField) {
                    writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "Token", item);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                // Token text is appended without changes, so repeated tokens stay in the array.
                reader.Append(ref tokenField, reader.ReadElementText());
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader) {
            // Trims the token array that Append built.
            reader.Trim(ref tokenField);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetAccessProfilesResponse", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class GetAccessProfilesResponse : XmlContract {
        
        /// <summary>
        /// Append collects the returned profiles here, one for each AccessProfile element.
        /// </summary>
        private AccessProfile[] accessProfileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AccessProfile", Order=0)]
        public AccessProfile[] AccessProfile {
            get {
                return this.accessProfileField;
            }
            set {
                this.accessProfileField = value;
            }
        }

        public GetAccessProfilesResponse() {
        }

        public GetAccessProfilesResponse(AccessProfile[] accessProfile) {
            accessProfileField = accessProfile;
        }

        /// <summary>
        /// Writes one AccessProfile element per item. The element name and the schema type name are
        /// both AccessProfile.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            if (accessProfileField != null) {
                foreach (var item in accessProfileField) {
                    writer.WriteElement("http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfile", item, "http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfile");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "AccessProfile" && reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                // Only an AccessProfile in the access rules namespace is taken. Each one is
                // appended as a newly created object.
                reader.Append(ref accessProfileField, reader.ReadElementObject(() => new AccessProfile()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader) {
            // Trims the profile array after all elements are read.
            reader.Trim(ref accessProfileField);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilities", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class GetServiceCapabilitiesRequest : XmlContract {
        
        /// <summary>
        /// This request has no fields, so its root element is the whole message and no read or
        /// write hooks are overridden.
        /// </summary>
        public GetServiceCapabilitiesRequest() {
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class GetServiceCapabilitiesResponse : XmlContract {
        
        /// <summary>
        /// Holds the single ServiceCapabilities object that this response carries.
        /// </summary>
        private ServiceCapabilities capabilitiesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ServiceCapabilities Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }

        public GetServiceCapabilitiesResponse() {
        }

        public GetServiceCapabilitiesResponse(ServiceCapabilities capabilities) {
            capabilitiesField = capabilities;
        }

        protected override void WriteXmlContent(IXmlWriter writer) {
            // The element is named Capabilities but its schema type is ServiceCapabilities, which
            // is why different names are passed for the element and the type.
            writer.WriteElement("http://www.onvif.org/ver10/accessrules/wsdl", "Capabilities", capabilitiesField, "http://www.onvif.org/ver10/accessrules/wsdl", "ServiceCapabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "Capabilities" && reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                // The field is assigned, not appended, so if Capabilities appears twice the later
                // element replaces the earlier one.
                capabilitiesField = reader.ReadElementObject(() => new ServiceCapabilities());
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("ModifyAccessProfile", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class ModifyAccessProfileRequest : XmlContract {
        
        /// <summary>
        /// Holds a single profile, which is written as one AccessProfile element.
        /// </summary>
        private AccessProfile accessProfileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AccessProfile AccessProfile {
            get {
                return this.accessProfileField;
            }
            set {
                this.accessProfileField = value;
            }
        }

        public ModifyAccessProfileRequest() {
        }

        public ModifyAccessProfileRequest(AccessProfile accessProfile) {
            accessProfileField = accessProfile;
        }

        protected override void WriteXmlContent(IXmlWriter writer) {
            // Writes the profile as an AccessProfile element whose type is also AccessProfile. The
            // field is passed without a null check.
            writer.WriteElement("http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfile", accessProfileField, "http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfile");
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "AccessProfile" && reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                // A repeated AccessProfile element replaces the stored object, because this is an
                // assignment rather than an Append.
                accessProfileField = reader.ReadElementObject(() => new AccessProfile());
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("ModifyAccessProfileResponse", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class ModifyAccessProfileResponse : XmlContract {
        
        /// <summary>
        /// The response has no content, so only its root element is mapped.
        /// </summary>
        public ModifyAccessProfileResponse() {
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class ServiceCapabilities : XmlContract {
        
        /// <summary>
        /// Receives every child element of ServiceCapabilities, because ReadXmlElement accepts all
        /// of them without checking their names.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        /// <summary>
        /// This field and the next three have no Specified flag and are always written. A default
        /// instance therefore writes the three counts as zero and
        /// MultipleSchedulesPerAccessPointSupported as false.
        /// </summary>
        private uint maxLimitField;
        
        private uint maxAccessProfilesField;
        
        private uint maxAccessPoliciesPerAccessProfileField;
        
        private bool multipleSchedulesPerAccessPointSupportedField;
        
        private bool clientSuppliedTokenSupportedField;
        
        /// <summary>
        /// ClientSuppliedTokenSupported is the only optional attribute. It is written only when
        /// this flag is true, and reading the attribute sets the flag.
        /// </summary>
        private bool clientSuppliedTokenSupportedFieldSpecified;
        
        /// <summary>
        /// Receives every attribute that the switch in ReadXmlAttribute does not claim, including a
        /// known name that carries a namespace.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxLimit {
            get {
                return this.maxLimitField;
            }
            set {
                this.maxLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxAccessProfiles {
            get {
                return this.maxAccessProfilesField;
            }
            set {
                this.maxAccessProfilesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxAccessPoliciesPerAccessProfile {
            get {
                return this.maxAccessPoliciesPerAccessProfileField;
            }
            set {
                this.maxAccessPoliciesPerAccessProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MultipleSchedulesPerAccessPointSupported {
            get {
                return this.multipleSchedulesPerAccessPointSupportedField;
            }
            set {
                this.multipleSchedulesPerAccessPointSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ClientSuppliedTokenSupported {
            get {
                return this.clientSuppliedTokenSupportedField;
            }
            set {
                this.clientSuppliedTokenSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClientSuppliedTokenSupportedSpecified {
            get {
                return this.clientSuppliedTokenSupportedFieldSpecified;
            }
            set {
                this.clientSuppliedTokenSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        /// <summary>
        /// ServiceCapabilities is the only class in this namespace block that reports its schema
        /// type name and namespace to XmlContract through these overrides.
        /// </summary>
        protected override string XmlTypeName => "ServiceCapabilities";
        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/accessrules/wsdl";

        /// <summary>
        /// Attributes are written with a null namespace, so they are unqualified. The read side
        /// matches this by accepting the known names only when NamespaceUri is null or empty.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAttributeString(null, "MaxLimit", writer.ToXml(maxLimitField));
            writer.WriteAttributeString(null, "MaxAccessProfiles", writer.ToXml(maxAccessProfilesField));
            writer.WriteAttributeString(null, "MaxAccessPoliciesPerAccessProfile", writer.ToXml(maxAccessPoliciesPerAccessProfileField));
            writer.WriteAttributeString(null, "MultipleSchedulesPerAccessPointSupported", writer.ToXml(multipleSchedulesPerAccessPointSupportedField));
            // Leaving the flag false omits the attribute completely, so a reader cannot tell
            // "false" from "not reported".
            if (clientSuppliedTokenSupportedFieldSpecified) {
                writer.WriteAttributeString(null, "ClientSuppliedTokenSupported", writer.ToXml(clientSuppliedTokenSupportedField));
            }
            // Any extra attributes captured while reading are written back after the known ones.
            writer.WriteAnyAttributes(anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer) {
            // All content is the captured raw elements; this type has no typed child elements.
            writer.WriteAny(anyField);
        }

        /// <summary>
        /// Always returns true. A known name with an empty namespace sets its field. Anything else,
        /// including a known name with a namespace prefix, falls out of the switch and is stored in
        /// anyAttrField.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            switch (reader.LocalName) {
                case "MaxLimit": {
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        // ToUInt32 turns the attribute text into a uint. For example,
                        // MaxLimit="100" sets maxLimitField to 100.
                        maxLimitField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }
                    break;
                }
                case "MaxAccessProfiles": {
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        maxAccessProfilesField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }
                    break;
                }
                case "MaxAccessPoliciesPerAccessProfile": {
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        maxAccessPoliciesPerAccessProfileField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }
                    break;
                }
                case "MultipleSchedulesPerAccessPointSupported": {
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        // ToBoolean parses the attribute text into the bool field. This attribute
                        // has no Specified flag, so it is written back either way.
                        multipleSchedulesPerAccessPointSupportedField = reader.ToBoolean(reader.AttributeValue);
                        return true;
                    }
                    break;
                }
                case "ClientSuppliedTokenSupported": {
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        clientSuppliedTokenSupportedField = reader.ToBoolean(reader.AttributeValue);
                        // Sets the specified flag so that WriteXmlAttributes writes this attribute
                        // again.
                        clientSuppliedTokenSupportedFieldSpecified = true;
                        return true;
                    }
                    break;
                }
            }
            // Reached for unknown names and for known names in a non-empty namespace. The
            // attribute is kept as an XmlAttribute instead of being dropped.
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Claims every child element whatever its name, storing it raw in anyField in document
        /// order. Because of this it never returns false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both capture arrays were built with Append, so both are trimmed once reading ends.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("SetAccessProfile", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class SetAccessProfileRequest : XmlContract {
        
        /// <summary>
        /// Holds the single profile, which is written as one AccessProfile element.
        /// </summary>
        private AccessProfile accessProfileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AccessProfile AccessProfile {
            get {
                return this.accessProfileField;
            }
            set {
                this.accessProfileField = value;
            }
        }

        public SetAccessProfileRequest() {
        }

        public SetAccessProfileRequest(AccessProfile accessProfile) {
            accessProfileField = accessProfile;
        }

        protected override void WriteXmlContent(IXmlWriter writer) {
            // Writes the profile as an AccessProfile element whose type name is also
            // AccessProfile.
            writer.WriteElement("http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfile", accessProfileField, "http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfile");
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "AccessProfile" && reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl") {
                // If the element repeats, the later one replaces the stored profile.
                accessProfileField = reader.ReadElementObject(() => new AccessProfile());
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("SetAccessProfileResponse", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
    public class SetAccessProfileResponse : XmlContract {
        
        /// <summary>
        /// The response has no fields, so its root element is the whole message.
        /// </summary>
        public SetAccessProfileResponse() {
        }
    }

    /// <summary>
    /// Creates an empty contract from a namespace and a type name. AccessProfile and
    /// AccessProfileInfo in the access rules namespace are handled here, and every other pair,
    /// including ServiceCapabilities, goes to the common ONVIF factory.
    /// </summary>
    internal static class XmlTypeFactory {
        public static XmlContract Create(string ns, string name) {
            // The switch tests the name first and the namespace second. An AccessProfile in a
            // different namespace breaks out of its case and is resolved by the common factory.
            switch (name) {
                case "AccessProfile": {
                    if (ns == "http://www.onvif.org/ver10/accessrules/wsdl") {
                        return new AccessProfile();
                    }
                    break;
                }
                case "AccessProfileInfo": {
                    if (ns == "http://www.onvif.org/ver10/accessrules/wsdl") {
                        return new AccessProfileInfo();
                    }
                    break;
                }
            }
            // This fallback is reached for every name not matched above and for matching names in
            // other namespaces.
            return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
        }
    }
}
