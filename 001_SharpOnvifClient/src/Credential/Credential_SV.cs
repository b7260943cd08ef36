/*
 * Maps the credential service's request, response and data types to classes that turn themselves
 * into XML and back through the XmlContract base. In each class, WriteXmlContent writes child
 * elements in the same order as the Order values on its properties. ReadXmlElement is called once
 * per child element and picks the target field by matching both the local name and the credential
 * namespace, returning true when it has taken the element. Repeated elements, and any extension
 * elements and attributes, are collected into arrays with reader.Append. EndXmlRead then passes
 * those arrays to reader.Trim once the children have been read. Optional dates use a paired
 * Specified flag: the writer checks it and the reader sets it.
 */
namespace SharpOnvifClient.Credential {
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("AddToBlacklist", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class AddToBlacklistRequest : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// Holds the identifiers in document order. Both null and an empty array produce no
        /// Identifier elements on write, and each Identifier element found on read adds one entry.
        /// </summary>
        private CredentialIdentifierItem[] identifierField;
        
        /// <summary>
        /// Collects every child element that is not an Identifier in the credential namespace, so
        /// extension content kept from a read is written back after the identifiers.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Identifier", Order=0)]
        public CredentialIdentifierItem[] Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        /// <summary>
        /// Leaves both arrays null, which WriteXmlContent treats as having no identifiers.
        /// </summary>
        public AddToBlacklistRequest() {}
        /// <summary>
        /// Stores the caller's arrays by reference, not as copies, so later changes the caller
        /// makes to those arrays show up in what is written.
        /// </summary>
        public AddToBlacklistRequest(CredentialIdentifierItem[] identifier, System.Xml.XmlElement[] any) {
            this.identifierField = identifier;
            this.anyField = any;
        }
        /// <summary>
        /// Writes one Identifier element per array entry, each typed as CredentialIdentifierItem,
        /// and then the extension elements. For an array of three items, the output is three
        /// Identifier siblings followed by whatever Any holds.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            if (this.identifierField != null) {
                for (int i0 = 0; i0 < this.identifierField.Length; i0++) {
                    writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Identifier", this.identifierField[i0], "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifierItem");
                }
            }
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Takes every child element. An Identifier in the credential namespace becomes a new
        /// CredentialIdentifierItem, and anything else, including an Identifier from another
        /// namespace, goes into Any, so this always returns true. Elements are accepted in any
        /// order, even though writing puts the identifiers first.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if ((reader.LocalName == "Identifier")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                // Append receives the field by ref, so it can replace the array with one that
                // holds the new item; the factory lambda supplies a fresh object for each element.
                reader.Append(ref this.identifierField, reader.ReadElementObject<CredentialIdentifierItem>(() => new CredentialIdentifierItem()));
                return true;
            }
            // The fallback for any unmatched element, so nothing inside an AddToBlacklist element
            // is refused.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        /// <summary>
        /// Runs once the children have been read and passes each array that Append may have filled
        /// to Trim. Both calls are needed because either array can grow during a read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.identifierField);
            reader.Trim(ref this.anyField);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("AddToBlacklistResponse", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class AddToBlacklistResponse : SharpOnvifCommon.Xml.XmlContract {
        /// <summary>
        /// Has no fields and overrides none of the read or write hooks, so all of its XML handling
        /// comes from XmlContract.
        /// </summary>
        public AddToBlacklistResponse() {}
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("AddToWhitelist", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class AddToWhitelistRequest : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// This class writes and reads exactly like AddToBlacklistRequest apart from its root
        /// element name, so a change to one class's methods needs the matching change in the other.
        /// </summary>
        private CredentialIdentifierItem[] identifierField;
        
        /// <summary>
        /// Receives every child that is not an Identifier in the credential namespace.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Identifier", Order=0)]
        public CredentialIdentifierItem[] Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        public AddToWhitelistRequest() {}
        /// <summary>
        /// Keeps the caller's arrays as given, without copying them.
        /// </summary>
        public AddToWhitelistRequest(CredentialIdentifierItem[] identifier, System.Xml.XmlElement[] any) {
            this.identifierField = identifier;
            this.anyField = any;
        }
        /// <summary>
        /// Emits each identifier in array order, then the extension elements. A null identifier
        /// array writes no Identifier elements at all.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            if (this.identifierField != null) {
                for (int i0 = 0; i0 < this.identifierField.Length; i0++) {
                    writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Identifier", this.identifierField[i0], "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifierItem");
                }
            }
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Always returns true: identifiers are matched by name and namespace, and every other
        /// child falls through to Any.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if ((reader.LocalName == "Identifier")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                reader.Append(ref this.identifierField, reader.ReadElementObject<CredentialIdentifierItem>(() => new CredentialIdentifierItem()));
                return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        /// <summary>
        /// Trims both arrays, since Append may have filled either one.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.identifierField);
            reader.Trim(ref this.anyField);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("AddToWhitelistResponse", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class AddToWhitelistResponse : SharpOnvifCommon.Xml.XmlContract {
        /// <summary>
        /// Carries no content and relies entirely on XmlContract for serialization.
        /// </summary>
        public AddToWhitelistResponse() {}
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class AntipassbackState : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// A plain bool with no Specified flag, so false is still written as an element. If the
        /// element is absent on read, the field keeps its default of false.
        /// </summary>
        private bool antipassbackViolatedField;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <summary>
        /// Gathers every attribute on the element, because ReadXmlAttribute accepts all of them.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool AntipassbackViolated {
            get {
                return this.antipassbackViolatedField;
            }
            set {
                this.antipassbackViolatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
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
        /// XmlTypeName and XmlTypeNamespace name the schema type this class maps to. The request
        /// and response root classes in this namespace do not override them.
        /// </summary>
        protected override string XmlTypeName {
            get {
                return "AntipassbackState";
            }
        }
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/credential/wsdl";
            }
        }
        /// <summary>
        /// Writes the attributes gathered in AnyAttr back onto the element.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        /// <summary>
        /// Always writes AntipassbackViolated first, then any extension elements.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            // writer.ToXml turns the bool into its XML text form before it is written as a simple
            // element.
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "AntipassbackViolated", writer.ToXml(this.antipassbackViolatedField));
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Appends each attribute to AnyAttr and returns true, so no attribute is rejected.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        /// <summary>
        /// Any child other than AntipassbackViolated in the credential namespace is kept in Any, so
        /// this method never returns false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if ((reader.LocalName == "AntipassbackViolated")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                // ToBoolean parses the element text. A repeated AntipassbackViolated element
                // overwrites the earlier value rather than being collected.
                this.antipassbackViolatedField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        /// <summary>
        /// Both open-ended arrays may have grown during the read, so both are trimmed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("CreateCredential", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CreateCredentialRequest : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// Written as an element named Credential. Its C# type is OnvifCredential, but the schema
        /// type name passed to WriteElement is Credential.
        /// </summary>
        private OnvifCredential credentialField;
        
        /// <summary>
        /// The requested state of the new credential, written as a nested CredentialState element.
        /// </summary>
        private CredentialState stateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OnvifCredential Credential {
            get {
                return this.credentialField;
            }
            set {
                this.credentialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CredentialState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        public CreateCredentialRequest() {}
        /// <summary>
        /// Stores both objects as given; neither is copied or checked.
        /// </summary>
        public CreateCredentialRequest(OnvifCredential credential, CredentialState state) {
            this.credentialField = credential;
            this.stateField = state;
        }
        /// <summary>
        /// Writes Credential and then State, matching Order 0 and 1. Both are nested objects
        /// written with their schema type names.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Credential", this.credentialField, "http://www.onvif.org/ver10/credential/wsdl", "Credential");
            writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "State", this.stateField, "http://www.onvif.org/ver10/credential/wsdl", "CredentialState");
        }
        /// <summary>
        /// Accepts only Credential and State in the credential namespace. It returns false for
        /// anything else because this class has no Any array to hold unknown children.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if ((reader.LocalName == "Credential")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                // The factory gives ReadElementObject a fresh OnvifCredential to fill. A second
                // Credential element replaces the first rather than merging with it.
                this.credentialField = reader.ReadElementObject<OnvifCredential>(() => new OnvifCredential());
                return true;
            }
            if ((reader.LocalName == "State")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                this.stateField = reader.ReadElementObject<CredentialState>(() => new CredentialState());
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("CreateCredentialResponse", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CreateCredentialResponse : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// The token is carried as plain element text, with no conversion in either direction.
        /// </summary>
        private string tokenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        public CreateCredentialResponse() {}
        public CreateCredentialResponse(string token) {
            this.tokenField = token;
        }
        /// <summary>
        /// The single Token element is written with no presence check.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Token", this.tokenField);
        }
        /// <summary>
        /// Reads Token as raw text. Any other child returns false because the response keeps no
        /// extension content.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if ((reader.LocalName == "Token")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                this.tokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialAccessProfile : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// Always written, with no presence check, unlike the two dates.
        /// </summary>
        private string accessProfileTokenField;
        
        /// <summary>
        /// Reaches the XML only when validFromFieldSpecified is true. The DateTime cannot mark
        /// absence by itself, since its default is an ordinary value.
        /// </summary>
        private System.DateTime validFromField;

        /// <summary>
        /// Setting the ValidFrom property does not change this flag. A caller who assigns ValidFrom
        /// but leaves ValidFromSpecified false gets no ValidFrom element.
        /// </summary>
        private bool validFromFieldSpecified;

        /// <summary>
        /// Written only when validToFieldSpecified is true, in the same way as ValidFrom.
        /// </summary>
        private System.DateTime validToField;

        /// <summary>
        /// Set to true by the reader when ValidTo appears. Callers must set it themselves before
        /// writing a new end date.
        /// </summary>
        private bool validToFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AccessProfileToken {
            get {
                return this.accessProfileTokenField;
            }
            set {
                this.accessProfileTokenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime ValidFrom {
            get {
                return this.validFromField;
            }
            set {
                this.validFromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidFromSpecified {
            get {
                return this.validFromFieldSpecified;
            }
            set {
                this.validFromFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime ValidTo {
            get {
                return this.validToField;
            }
            set {
                this.validToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidToSpecified {
            get {
                return this.validToFieldSpecified;
            }
            set {
                this.validToFieldSpecified = value;
            }
        }
        protected override string XmlTypeName {
            get {
                return "CredentialAccessProfile";
            }
        }
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/credential/wsdl";
            }
        }
        /// <summary>
        /// Example: with ValidFromSpecified true and ValidToSpecified false, the output is
        /// AccessProfileToken followed by ValidFrom only. With both flags false, only the token is
        /// written.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "AccessProfileToken", this.accessProfileTokenField);
            if (this.validFromFieldSpecified) {
                writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "ValidFrom", writer.ToXml(this.validFromField));
            }
            if (this.validToFieldSpecified) {
                writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "ValidTo", writer.ToXml(this.validToField));
            }
        }
        /// <summary>
        /// Matches the three known children by name and namespace. Elements may arrive in any
        /// order, and a repeated one overwrites the earlier value.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if ((reader.LocalName == "AccessProfileToken")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                this.accessProfileTokenField = reader.ReadElementText();
                return true;
            }
            if ((reader.LocalName == "ValidFrom")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                // Reading ValidFrom also raises its flag, so a read-then-write round trip keeps
                // the element. An absent element leaves both the value and the flag at their
                // defaults.
                this.validFromField = reader.ToDateTime(reader.ReadElementText());
                this.validFromFieldSpecified = true;
                return true;
            }
            if ((reader.LocalName == "ValidTo")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                // Same pairing as ValidFrom: the text is parsed with ToDateTime and the flag is
                // set so the date is written again.
                this.validToField = reader.ToDateTime(reader.ReadElementText());
                this.validToFieldSpecified = true;
                return true;
            }
            // Unknown children are refused because this class has neither an Any array nor an
            // extension slot.
            return false;
        }
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialData : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// Credential, CredentialState and Extension are each nested objects. There is no Any
        /// element array, so unknown children are not stored here.
        /// </summary>
        private OnvifCredential credentialField;
        
        private CredentialState credentialStateField;
        
        private CredentialDataExtension extensionField;
        
        /// <summary>
        /// Attributes are this class's only open-ended content, and every attribute on the element
        /// is gathered here.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OnvifCredential Credential {
            get {
                return this.credentialField;
            }
            set {
                this.credentialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CredentialState CredentialState {
            get {
                return this.credentialStateField;
            }
            set {
                this.credentialStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CredentialDataExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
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
        protected override string XmlTypeName {
            get {
                return "CredentialData";
            }
        }
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/credential/wsdl";
            }
        }
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        /// <summary>
        /// Writes the three children in Order 0 to 2, each with its schema type name.
        /// OnvifCredential again goes out under the schema type name Credential.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Credential", this.credentialField, "http://www.onvif.org/ver10/credential/wsdl", "Credential");
            writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "CredentialState", this.credentialStateField, "http://www.onvif.org/ver10/credential/wsdl", "CredentialState");
            writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/credential/wsdl", "CredentialDataExtension");
        }
        /// <summary>
        /// Accepts every attribute, appending each one to AnyAttr.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        /// <summary>
        /// Recognises the three known children in the credential namespace and returns false for
        /// the rest. Open-ended child content belongs inside Extension, whose own class keeps all
        /// of its children.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if ((reader.LocalName == "Credential")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                this.credentialField = reader.ReadElementObject<OnvifCredential>(() => new OnvifCredential());
                return true;
            }
            if ((reader.LocalName == "CredentialState")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                this.credentialStateField = reader.ReadElementObject<CredentialState>(() => new CredentialState());
                return true;
            }
            if ((reader.LocalName == "Extension")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                // The Extension child is parsed into a new CredentialDataExtension, which stores
                // everything it contains.
                this.extensionField = reader.ReadElementObject<CredentialDataExtension>(() => new CredentialDataExtension());
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only AnyAttr is filled by Append in this class, so it is the only array trimmed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyAttrField);
        }
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialDataExtension : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// Every child element is kept here, because ReadXmlElement matches nothing by name.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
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
        protected override string XmlTypeName {
            get {
                return "CredentialDataExtension";
            }
        }
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/credential/wsdl";
            }
        }
        /// <summary>
        /// Writes the collected elements back; this class has no fixed children.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Always appends and returns true, so no child of an Extension element is refused.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        /// <summary>
        /// Trims the one array that Append fills during the read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialExtension : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// Same pass-through layout as CredentialDataExtension, under its own schema type name.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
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
        protected override string XmlTypeName {
            get {
                return "CredentialExtension";
            }
        }
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/credential/wsdl";
            }
        }
        /// <summary>
        /// Writes only the stored extension elements.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Every child is appended to Any, so this method always returns true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialIdentifier : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// A nested CredentialIdentifierType object, read and written as a child element under that
        /// schema type name.
        /// </summary>
        private CredentialIdentifierType typeField;
        
        /// <summary>
        /// No Specified flag, so false is written explicitly and a missing element reads as false.
        /// </summary>
        private bool exemptedFromAuthenticationField;
        
        /// <summary>
        /// Raw identifier bytes, carried as hexBinary text with two hex digits per byte, so a
        /// 4-byte value becomes 8 characters.
        /// </summary>
        private byte[] valueField;
        
        /// <summary>
        /// Receives every child that does not match Type, ExemptedFromAuthentication or Value in
        /// the credential namespace.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        /// <summary>
        /// Gathers all attributes of the element, because ReadXmlAttribute accepts each one.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CredentialIdentifierType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ExemptedFromAuthentication {
            get {
                return this.exemptedFromAuthenticationField;
            }
            set {
                this.exemptedFromAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary", Order=2)]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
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
        protected override string XmlTypeName {
            get {
                return "CredentialIdentifier";
            }
        }
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/credential/wsdl";
            }
        }
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        /// <summary>
        /// Writes Type, ExemptedFromAuthentication and Value in order, then the extension elements.
        /// The bool goes through ToXml and the bytes through ToHexString.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Type", this.typeField, "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifierType");
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "ExemptedFromAuthentication", writer.ToXml(this.exemptedFromAuthenticationField));
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Value", writer.ToHexString(this.valueField));
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Appends each attribute to AnyAttr and returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        /// <summary>
        /// Known children are matched by name and namespace. Everything else, including a Value
        /// from a different namespace, is appended to Any, so the method always returns true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if ((reader.LocalName == "Type")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                this.typeField = reader.ReadElementObject<CredentialIdentifierType>(() => new CredentialIdentifierType());
                return true;
            }
            if ((reader.LocalName == "ExemptedFromAuthentication")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                // The text is parsed with ToBoolean. A repeated element overwrites the earlier
                // value.
                this.exemptedFromAuthenticationField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }
            if ((reader.LocalName == "Value")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                // FromHexString turns the hexBinary text back into bytes, the counterpart of
                // ToHexString used on write. A repeated Value element replaces the earlier bytes.
                this.valueField = reader.FromHexString(reader.ReadElementText());
                return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        /// <summary>
        /// Both catch-all arrays may have grown during the read, so both are trimmed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialIdentifierFormatTypeInfo : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// FormatType and Description are plain text elements, and both are always written.
        /// </summary>
        private string formatTypeField;
        
        private string descriptionField;
        
        /// <summary>
        /// Holds any further content; it is read into its own pass-through class.
        /// </summary>
        private CredentialIdentifierFormatTypeInfoExtension extensionField;
        
        /// <summary>
        /// Every attribute on the element is collected here.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FormatType {
            get {
                return this.formatTypeField;
            }
            set {
                this.formatTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CredentialIdentifierFormatTypeInfoExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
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
        protected override string XmlTypeName {
            get {
                return "CredentialIdentifierFormatTypeInfo";
            }
        }
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/credential/wsdl";
            }
        }
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        /// <summary>
        /// Writes FormatType, then Description, then the Extension object under its schema type
        /// name, matching Order 0 to 2.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "FormatType", this.formatTypeField);
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Description", this.descriptionField);
            writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifierFormatTypeInfoExtension");
        }
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        /// <summary>
        /// Takes the three known children in the credential namespace and returns false for others.
        /// Only attributes have a catch-all in this class.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if ((reader.LocalName == "FormatType")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                this.formatTypeField = reader.ReadElementText();
                return true;
            }
            if ((reader.LocalName == "Description")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                this.descriptionField = reader.ReadElementText();
                return true;
            }
            if ((reader.LocalName == "Extension")
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")) {
                // A new CredentialIdentifierFormatTypeInfoExtension is created for the child, and
                // it keeps every element inside it.
                this.extensionField = reader.ReadElementObject<CredentialIdentifierFormatTypeInfoExtension>(() => new CredentialIdentifierFormatTypeInfoExtension());
                return true;
            }
            return false;
        }
        /// <summary>
        /// AnyAttr is the only array built by Append here, so it alone is trimmed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyAttrField);
        }
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialIdentifierFormatTypeInfoExtension : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// Pass-through holder like the other Extension classes: every child element lands in this
        /// array.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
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
        protected override string XmlTypeName {
            get {
                return "CredentialIdentifierFormatTypeInfoExtension";
            }
        }
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/credential/wsdl";
            }
        }
        /// <summary>
        /// Writes back only what was collected, since the class defines no named children.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Always appends the child and returns true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        /// <summary>
        /// Trims the array that Append built during the read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }
}
