/*
 * Defines XML data contracts for the advancedsecurity WSDL namespace. Each class writes its own
 * attributes and child elements through IXmlWriter and reads them back one attribute or element at
 * a time through IXmlReader. On write, WriteXmlAttributes emits attributes and WriteXmlContent
 * emits child elements in the order of their Order values. On read, ReadXmlAttribute and
 * ReadXmlElement match the current item by local name and namespace, store it, and return true
 * when they consume it. Content that no named member claims is appended to Any or AnyAttr where a
 * class declares them, and EndXmlRead calls Trim on those arrays once reading ends.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Ws;
    using System.Xml;
    using SharpOnvifCommon.Xml;
    
    
    /// <summary>
    /// The XmlRoot attribute names the root element AddServerCertificateAssignment in the WSDL
    /// namespace, so the wire name differs from the class name.
    /// </summary>
    [XmlRootAttribute("AddServerCertificateAssignment", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class AddServerCertificateAssignmentRequest : XmlContract {
        
        private string certificationPathIDField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0, DataType="NCName")]
        public string CertificationPathID {
            get {
                return certificationPathIDField;
            }
            set {
                certificationPathIDField = value;
            }
        }
        
        /// <summary>
        /// Leaves CertificationPathID null until it is set or read.
        /// </summary>
        public AddServerCertificateAssignmentRequest() {
        }
        
        /// <summary>
        /// Sets the ID directly so the request can be built in one call.
        /// </summary>
        public AddServerCertificateAssignmentRequest(string certificationPathID) {
            certificationPathIDField = certificationPathID;
        }
        /// <summary>
        /// Writes the ID as the only child element, in the WSDL namespace.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPathID", certificationPathIDField);
        }
        /// <summary>
        /// Claims only an element whose local name and namespace both match. Any other element,
        /// including a CertificationPathID in another namespace, returns false and is left for the
        /// caller. A repeated element overwrites the earlier value.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "CertificationPathID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                certificationPathIDField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Has no fields and overrides no read or write step, so it carries no data of its own.
    /// </summary>
    [XmlRootAttribute("AddServerCertificateAssignmentResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class AddServerCertificateAssignmentResponse : XmlContract {
        public AddServerCertificateAssignmentResponse() {
        }
    }
    
    /// <summary>
    /// Pairs an algorithm string with raw parameter bytes and an open-ended anyParameters wrapper,
    /// and keeps every attribute in AnyAttr.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class AlgorithmIdentifier : XmlContract {
        
        private string algorithmField;
        
        /// <summary>
        /// Converted to element text by writer.ToXml on write and back by reader.ToByteArray on
        /// read. A change to one conversion must be matched in the other for values to round-trip.
        /// </summary>
        private byte[] parametersField;
        
        /// <summary>
        /// Nested wrapper whose children are arbitrary elements, read through
        /// AlgorithmIdentifierAnyParameters.
        /// </summary>
        private AlgorithmIdentifierAnyParameters anyParametersField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string algorithm {
            get {
                return algorithmField;
            }
            set {
                algorithmField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public byte[] parameters {
            get {
                return parametersField;
            }
            set {
                parametersField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public AlgorithmIdentifierAnyParameters anyParameters {
            get {
                return anyParametersField;
            }
            set {
                anyParametersField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return anyAttrField;
            }
            set {
                anyAttrField = value;
            }
        }
        
        /// <summary>
        /// The type name and namespace given here match the XmlType attribute on the class.
        /// </summary>
        protected override string XmlTypeName {
            get {
                return "AlgorithmIdentifier";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/advancedsecurity/wsdl";
            }
        }
        
        /// <summary>
        /// Only extension attributes are written, because the class has no named attributes.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAnyAttributes(anyAttrField);
        }
        
        /// <summary>
        /// Elements go out in Order 0, 1, 2. anyParameters is written with a null type name and
        /// namespace, unlike Data in AuthorizationServerConfiguration, which passes both.
        /// AlgorithmIdentifierAnyParameters declares no XmlTypeName of its own.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "algorithm", algorithmField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "parameters", writer.ToXml(parametersField));
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "anyParameters", anyParametersField, null, null);
        }
        
        /// <summary>
        /// Every attribute, whatever its name, is appended to AnyAttr. Because the method always
        /// returns true, no attribute on this element is ever rejected.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        /// <summary>
        /// Matches by local name first and namespace second. A known name in the wrong namespace
        /// breaks out of the switch and, like any unknown element, returns false, because this
        /// class has no Any array to collect it.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "algorithm":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        algorithmField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "parameters":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        // ToByteArray decodes the element text to bytes; a second parameters
                        // element replaces the first.
                        parametersField = reader.ToByteArray(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "anyParameters":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        // ReadElementObject is given a factory, so the nested object is created
                        // fresh and filled through its own read overrides.
                        anyParametersField = reader.ReadElementObject(() =>new AlgorithmIdentifierAnyParameters());
                        return true;
                    }
                    break;
            }
            return false;
        }
        
        /// <summary>
        /// Only AnyAttr is trimmed, as it is the only array filled by Append in this class.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref anyAttrField);
        }
    }
    
    /// <summary>
    /// Has no XmlType attribute and no XmlTypeName override, unlike the named types around it, and
    /// keeps whatever child elements it is given.
    /// </summary>
    public class AlgorithmIdentifierAnyParameters : XmlContract {
        
        /// <summary>
        /// Filled one element at a time by Append during reading.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return anyField;
            }
            set {
                anyField = value;
            }
        }
        
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(anyField);
        }
        
        /// <summary>
        /// Every child element, whatever its name or namespace, is appended to Any and accepted, so
        /// this never returns false. For example, three children lead to three Append calls, one
        /// per element.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }
        
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref anyField);
        }
    }
    
    /// <summary>
    /// Adds a Data element and extension content to the members of DeviceEntity. Each read and
    /// write step is chained to the base class.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class AuthorizationServerConfiguration : DeviceEntity {
        
        /// <summary>
        /// A nested object written with its type namespace and name, and read through a factory for
        /// AuthorizationServerConfigurationData.
        /// </summary>
        private AuthorizationServerConfigurationData dataField;
        
        /// <summary>
        /// Catch-all for child elements that neither Data nor DeviceEntity claims.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public AuthorizationServerConfigurationData Data {
            get {
                return dataField;
            }
            set {
                dataField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return anyField;
            }
            set {
                anyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return anyAttrField;
            }
            set {
                anyAttrField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "AuthorizationServerConfiguration";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/advancedsecurity/wsdl";
            }
        }
        
        /// <summary>
        /// Base attributes are written before the extension attributes, so the base's named
        /// attributes come first on the element.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(anyAttrField);
        }
        
        /// <summary>
        /// Base content comes first, then Data, then Any, which matches Data's Order 0 and Any's
        /// Order 1 within this class.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            base.WriteXmlContent(writer);
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Data", dataField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "AuthorizationServerConfigurationData");
            writer.WriteAny(anyField);
        }
        
        /// <summary>
        /// The base class sees each attribute first. Only attributes it declines fall into AnyAttr,
        /// and since that fallback always succeeds, the method never returns false.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            if (base.ReadXmlAttribute(reader)) {
                return true;
            }
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        /// <summary>
        /// Data is tested before the base is asked, so a Data element in the WSDL namespace is
        /// always taken here. Anything that neither Data nor the base claims goes to Any, so this
        /// never returns false. Moving the Any fallback above the base call would swallow the
        /// base's elements.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "Data" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                dataField = reader.ReadElementObject(() =>new AuthorizationServerConfigurationData());
                return true;
            }
            else if (base.ReadXmlElement(reader)) {
                return true;
            }
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }
        
        /// <summary>
        /// Base cleanup runs first, then both local arrays filled by Append are trimmed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            base.EndXmlRead(reader);
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
    
    /// <summary>
    /// Carries its data entirely as attributes: an optional count and two lists that JoinList
    /// combines on write and SplitList separates on read.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class AuthorizationServerConfigurationCapabilities : XmlContract {
        
        private int maxConfigurationsField;
        
        /// <summary>
        /// Tracks whether MaxConfigurations has a value. An int cannot be null, so without this
        /// flag a 0 could not be told apart from an absent attribute.
        /// </summary>
        private bool maxConfigurationsFieldSpecified;
        
        /// <summary>
        /// List of strings stored in a single attribute value.
        /// </summary>
        private string[] configurationTypesSupportedField;
        
        private string[] clientAuthenticationMethodsSupportedField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public int MaxConfigurations {
            get {
                return maxConfigurationsField;
            }
            // Setting the value does not set MaxConfigurationsSpecified. A caller must set both,
            // or the attribute is not written.
            set {
                maxConfigurationsField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MaxConfigurationsSpecified {
            get {
                return maxConfigurationsFieldSpecified;
            }
            set {
                maxConfigurationsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string[] ConfigurationTypesSupported {
            get {
                return configurationTypesSupportedField;
            }
            set {
                configurationTypesSupportedField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string[] ClientAuthenticationMethodsSupported {
            get {
                return clientAuthenticationMethodsSupportedField;
            }
            set {
                clientAuthenticationMethodsSupportedField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return anyAttrField;
            }
            set {
                anyAttrField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "AuthorizationServerConfigurationCapabilities";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/advancedsecurity/wsdl";
            }
        }
        
        /// <summary>
        /// MaxConfigurations is written only when its flag is set. For example, MaxConfigurations =
        /// 4 with the flag false writes no attribute; after reading MaxConfigurations="4", the flag
        /// is true and 4 is written back. The two lists are written every time through JoinList.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            if (maxConfigurationsFieldSpecified) {
                writer.WriteAttributeString(null, "MaxConfigurations", writer.ToXml(maxConfigurationsField));
            }
            writer.WriteAttributeString(null, "ConfigurationTypesSupported", writer.JoinList(configurationTypesSupportedField));
            writer.WriteAttributeString(null, "ClientAuthenticationMethodsSupported", writer.JoinList(clientAuthenticationMethodsSupportedField));
            writer.WriteAnyAttributes(anyAttrField);
        }
        
        /// <summary>
        /// Only unqualified attributes, whose namespace is null or empty, match the named members.
        /// A qualified attribute with the same local name breaks out of the switch and lands in
        /// AnyAttr, so this method never returns false.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            switch (reader.LocalName) {
                case "MaxConfigurations":
                    if (String.IsNullOrEmpty(reader.NamespaceUri)) {
                        // The value is parsed before the flag is set, so if ToInt32 throws,
                        // neither the value nor the flag changes.
                        maxConfigurationsField = reader.ToInt32(reader.AttributeValue);
                        maxConfigurationsFieldSpecified = true;
                        return true;
                    }
                    break;
                case "ConfigurationTypesSupported":
                    if (String.IsNullOrEmpty(reader.NamespaceUri)) {
                        // SplitList turns the single attribute value into the array that JoinList
                        // combined on write.
                        configurationTypesSupportedField = reader.SplitList(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "ClientAuthenticationMethodsSupported":
                    if (String.IsNullOrEmpty(reader.NamespaceUri)) {
                        clientAuthenticationMethodsSupportedField = reader.SplitList(reader.AttributeValue);
                        return true;
                    }
                    break;
            }
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref anyAttrField);
        }
    }
    
    /// <summary>
    /// Holds seven string elements, two unqualified string attributes, and open Any and AnyAttr
    /// arrays for extension content.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class AuthorizationServerConfigurationData : XmlContract {
        
        private string serverUriField;
        
        private string clientIDField;
        
        /// <summary>
        /// Held and written as plain element text like the other strings, with no conversion on
        /// read or write.
        /// </summary>
        private string clientSecretField;
        
        private string scopeField;
        
        private string keyIDField;
        
        private string certificateIDField;
        
        private string certPathValidationPolicyIDField;
        
        /// <summary>
        /// Receives every element that ReadXmlElement does not match by both name and namespace.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        private string typeField;
        
        private string clientAuthField;
        
        /// <summary>
        /// Receives every attribute other than unqualified Type and ClientAuth.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0, DataType="anyURI")]
        public string ServerUri {
            get {
                return serverUriField;
            }
            set {
                serverUriField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string ClientID {
            get {
                return clientIDField;
            }
            set {
                clientIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string ClientSecret {
            get {
                return clientSecretField;
            }
            set {
                clientSecretField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public string Scope {
            get {
                return scopeField;
            }
            set {
                scopeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4, DataType="NCName")]
        public string KeyID {
            get {
                return keyIDField;
            }
            set {
                keyIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5, DataType="NCName")]
        public string CertificateID {
            get {
                return certificateIDField;
            }
            set {
                certificateIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6, DataType="NCName")]
        public string CertPathValidationPolicyID {
            get {
                return certPathValidationPolicyIDField;
            }
            set {
                certPathValidationPolicyIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyElementAttribute(Order=7)]
        public System.Xml.XmlElement[] Any {
            get {
                return anyField;
            }
            set {
                anyField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Type {
            get {
                return typeField;
            }
            set {
                typeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string ClientAuth {
            get {
                return clientAuthField;
            }
            set {
                clientAuthField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return anyAttrField;
            }
            set {
                anyAttrField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "AuthorizationServerConfigurationData";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/advancedsecurity/wsdl";
            }
        }
        
        /// <summary>
        /// Type and ClientAuth are written unqualified, with a null namespace, which matches the
        /// IsNullOrEmpty namespace test in ReadXmlAttribute.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAttributeString(null, "Type", typeField);
            writer.WriteAttributeString(null, "ClientAuth", clientAuthField);
            writer.WriteAnyAttributes(anyAttrField);
        }
        
        /// <summary>
        /// Elements are written in the fixed Order 0 to 7, with Any last. Reading accepts them in
        /// any order, because ReadXmlElement dispatches on each element's name.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "ServerUri", serverUriField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "ClientID", clientIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "ClientSecret", clientSecretField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Scope", scopeField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyID", keyIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificateID", certificateIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicyID", certPathValidationPolicyIDField);
            writer.WriteAny(anyField);
        }
        
        /// <summary>
        /// Type and ClientAuth are kept as raw strings with no validation. Other or namespaced
        /// attributes go to AnyAttr, so this never returns false.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            switch (reader.LocalName) {
                case "Type":
                    if (String.IsNullOrEmpty(reader.NamespaceUri)) {
                        typeField = reader.AttributeValue;
                        return true;
                    }
                    break;
                case "ClientAuth":
                    if (String.IsNullOrEmpty(reader.NamespaceUri)) {
                        clientAuthField = reader.AttributeValue;
                        return true;
                    }
                    break;
            }
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        /// <summary>
        /// Each known name in the WSDL namespace sets its field, and a later duplicate overwrites
        /// the earlier one. Every other element, including a known name in a different namespace,
        /// is appended to Any. For example, a ServerUri element in a foreign namespace ends up in
        /// Any, and ServerUri stays unset.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "ServerUri":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        serverUriField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ClientID":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        clientIDField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ClientSecret":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        clientSecretField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Scope":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        scopeField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "KeyID":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        keyIDField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "CertificateID":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        certificateIDField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "CertPathValidationPolicyID":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        certPathValidationPolicyIDField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }
        
        /// <summary>
        /// Both arrays filled by Append are trimmed once reading finishes.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
    
    /// <summary>
    /// Pairs an OID string with a byte value and keeps extension elements and attributes.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class BasicRequestAttribute : XmlContract {
        
        private string oIDField;
        
        /// <summary>
        /// Lowercase like its XML element name; converted with ToXml and ToByteArray like the other
        /// byte arrays in this namespace.
        /// </summary>
        private byte[] valueField;
        
        private System.Xml.XmlElement[] anyField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string OID {
            get {
                return oIDField;
            }
            set {
                oIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public byte[] value {
            get {
                return valueField;
            }
            set {
                valueField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any {
            get {
                return anyField;
            }
            set {
                anyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return anyAttrField;
            }
            set {
                anyAttrField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "BasicRequestAttribute";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/advancedsecurity/wsdl";
            }
        }
        
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAnyAttributes(anyAttrField);
        }
        
        /// <summary>
        /// Writes OID, value, then Any, following Order 0 to 2.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "OID", oIDField);
            // The bytes become element text through writer.ToXml before being written as a string
            // element.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "value", writer.ToXml(valueField));
            writer.WriteAny(anyField);
        }
        
        /// <summary>
        /// Every attribute is kept in AnyAttr, and the method always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        /// <summary>
        /// Unrecognized or foreign-namespace elements are kept in Any rather than rejected. This
        /// differs from AlgorithmIdentifier, which returns false for them.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "OID":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        oIDField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "value":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        valueField = reader.ToByteArray(reader.ReadElementText());
                        return true;
                    }
                    break;
            }
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }
        
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
    
    /// <summary>
    /// Holds an ID, an alias, raw content bytes and extension elements. It declares no AnyAttr and
    /// overrides no attribute step, so attributes are left to XmlContract.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CRL : XmlContract {
        
        private string cRLIDField;
        
        private string aliasField;
        
        private byte[] cRLContentField;
        
        /// <summary>
        /// Collects child elements that are not CRLID, Alias or CRLContent in the WSDL namespace.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0, DataType="NCName")]
        public string CRLID {
            get {
                return cRLIDField;
            }
            set {
                cRLIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Alias {
            get {
                return aliasField;
            }
            set {
                aliasField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public byte[] CRLContent {
            get {
                return cRLContentField;
            }
            set {
                cRLContentField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any {
            get {
                return anyField;
            }
            set {
                anyField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "CRL";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/advancedsecurity/wsdl";
            }
        }
        
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CRLID", cRLIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Alias", aliasField);
            // The content bytes go through writer.ToXml to become element text; ToByteArray
            // reverses this on read.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CRLContent", writer.ToXml(cRLContentField));
            writer.WriteAny(anyField);
        }
        
        /// <summary>
        /// Known names in the WSDL namespace fill their fields; all other elements go to Any, so
        /// this never returns false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "CRLID":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        cRLIDField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Alias":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        aliasField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "CRLContent":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        cRLContentField = reader.ToByteArray(reader.ReadElementText());
                        return true;
                    }
                    break;
            }
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }
        
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref anyField);
        }
    }
    
    /// <summary>
    /// A choice wrapper: Item is written only when it is one of three types, and on read the
    /// element name decides which type is built.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CSRAttribute : XmlContract {
        
        /// <summary>
        /// Typed as object because the element can be one of three types. The three XmlElement
        /// attributes on Item map each element name to its type.
        /// </summary>
        private object itemField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlElement("BasicRequestAttribute", typeof(BasicRequestAttribute), Order=0)]
        [XmlElement("X509v3Extension", typeof(X509v3Extension), Order=0)]
        [XmlElement("anyAttribute", typeof(CSRAttributeAnyAttribute), Order=0)]
        public object Item {
            get {
                return itemField;
            }
            set {
                itemField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return anyAttrField;
            }
            set {
                anyAttrField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "CSRAttribute";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/advancedsecurity/wsdl";
            }
        }
        
        /// <summary>
        /// Only extension attributes are written, as the class has no named ones.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAnyAttributes(anyAttrField);
        }
        
        /// <summary>
        /// Type tests run in a fixed order, and the first match writes one element and returns. If
        /// Item is null or any other type, no child element is written. anyAttribute is an element
        /// name here and is written with a null type name and namespace.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            if (itemField is X509v3Extension) {
                writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "X509v3Extension", (X509v3Extension) itemField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "X509v3Extension");
                return;
            }
            if (itemField is BasicRequestAttribute) {
                writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "BasicRequestAttribute", (BasicRequestAttribute) itemField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "BasicRequestAttribute");
                return;
            }
            if (itemField is CSRAttributeAnyAttribute) {
                writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "anyAttribute", (CSRAttributeAnyAttribute) itemField, null, null);
                return;
            }
        }
        
        /// <summary>
        /// Every attribute is kept in AnyAttr, and the method always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        /// <summary>
        /// Each recognized element replaces Item, so if more than one choice element appears, the
        /// last one wins. For example, BasicRequestAttribute followed by X509v3Extension leaves
        /// Item as the X509v3Extension. Unknown elements return false, since there is no Any array
        /// to hold them.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "X509v3Extension":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        itemField = reader.ReadElementObject(() =>new X509v3Extension());
                        return true;
                    }
                    break;
                case "BasicRequestAttribute":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        itemField = reader.ReadElementObject(() =>new BasicRequestAttribute());
                        return true;
                    }
                    break;
                case "anyAttribute":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                        itemField = reader.ReadElementObject(() =>new CSRAttributeAnyAttribute());
                        return true;
                    }
                    break;
            }
            return false;
        }
        
        /// <summary>
        /// Only AnyAttr is trimmed; Item is a single object, not an array.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref anyAttrField);
        }
    }
    
    /// <summary>
    /// Wrapper for the anyAttribute choice; it keeps every child element in Any.
    /// </summary>
    public class CSRAttributeAnyAttribute : XmlContract {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return anyField;
            }
            set {
                anyField = value;
            }
        }
        
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(anyField);
        }
        
        /// <summary>
        /// Always returns true, so no child element is ever handed back to the caller.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }
        
        /// <summary>
        /// Trims the array that Append filled while the children were read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref anyField);
        }
    }
}
