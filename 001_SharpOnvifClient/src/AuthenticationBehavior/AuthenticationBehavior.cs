/*
 * Hand-written XML contracts for the ONVIF authentication behavior service: recognition methods,
 * security levels and their constraints, service capability limits, and the
 * SetAuthenticationProfile request and response wrappers. Each class writes itself through
 * WriteXmlAttributes and WriteXmlContent, emitting elements in the same order as the Order values
 * on its properties. It reads itself through ReadXmlAttribute and ReadXmlElement, which look at
 * the reader's current attribute or child and return true when they consumed it. Elements are
 * matched first by local name and then by the authentication behavior namespace. Repeated or
 * open-ended content is gathered into arrays with reader.Append, and EndXmlRead passes those
 * arrays to reader.Trim. SecurityLevel extends SecurityLevelInfo, so its overrides call the base
 * first when writing and fall back to the base when reading.
 */
namespace SharpOnvifClient.AuthenticationBehavior {
    using SharpOnvifCommon.Xml;
    using System.Xml.Serialization;


    /// <summary>
    /// Open extension point with no named members: every child element is kept as raw XmlElement so
    /// unknown content survives a read and write round trip.
    /// </summary>
    [XmlType(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class RecognitionGroupExtension : XmlContract {
        
        /// <summary>
        /// Filled one element at a time by ReadXmlElement; null until the first child arrives.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        [XmlAnyElement(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <summary>
        /// The returned name matches the class name, and the namespace below matches the XmlType
        /// attribute; keep all three in step if the type is renamed or moved.
        /// </summary>
        protected override string XmlTypeName {
            get {
                return "RecognitionGroupExtension";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/authenticationbehavior/wsdl";
            }
        }
        /// <summary>
        /// Writes back exactly the raw elements captured on read, in the order they were appended.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Accepts any child regardless of name or namespace and always returns true, so no child
        /// of an extension element is ever reported as unhandled.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        /// <summary>
        /// Reading built the array through repeated Append calls; Trim is run on it once after the
        /// last child.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }

    /// <summary>
    /// One way of recognising a person, identified by a type string and ranked by Order, with room
    /// for extension elements and arbitrary attributes.
    /// </summary>
    [XmlType(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class RecognitionMethod : XmlContract {
        
        private string recognitionTypeField;
        
        /// <summary>
        /// A plain int with no Specified flag, so it defaults to 0 and is always written, even when
        /// never set.
        /// </summary>
        private int orderField;
        
        private RecognitionMethodExtension extensionField;
        
        /// <summary>
        /// Catch-all for attributes; this type declares no named attributes, so every incoming
        /// attribute lands here.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;

        [XmlElement(Order=0)]
        public string RecognitionType {
            get {
                return this.recognitionTypeField;
            }
            set {
                this.recognitionTypeField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public int Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public RecognitionMethodExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        [XmlAnyAttribute()]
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
                return "RecognitionMethod";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/authenticationbehavior/wsdl";
            }
        }
        /// <summary>
        /// No named attributes exist, so only the captured arbitrary attributes are written.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        /// <summary>
        /// Element order RecognitionType, Order, Extension follows the Order values 0, 1 and 2 on
        /// the properties; changing it alters the produced document.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "RecognitionType", this.recognitionTypeField);
            // Order is turned into its XML text by writer.ToXml, the counterpart of reader.ToInt32
            // used when reading.
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Order", writer.ToXml(this.orderField));
            writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "RecognitionMethodExtension");
        }
        /// <summary>
        /// Every attribute is appended to anyAttrField and true is returned, so attributes are
        /// never rejected.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        /// <summary>
        /// A name match alone is not enough: for example an Order element in another namespace hits
        /// its case, fails the namespace test, breaks out and the method returns false, leaving it
        /// unconsumed.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "RecognitionType":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        this.recognitionTypeField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Order":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        // Element text such as "3" becomes orderField = 3 through reader.ToInt32.
                        this.orderField = reader.ToInt32(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "Extension":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        // The reader is given a factory delegate so it can construct the nested
                        // object and let that object read its own content.
                        this.extensionField = reader.ReadElementObject<RecognitionMethodExtension>(delegate {return new RecognitionMethodExtension();});
                        return true;
                    }
                    break;
            }
            return false;
        }
        /// <summary>
        /// Only the attribute array is built by Append here, so only it is passed to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyAttrField);
        }
    }

    [XmlType(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class RecognitionMethodExtension : XmlContract {
        
        private System.Xml.XmlElement[] anyField;
        
        [XmlAnyElement(Order=0)]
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
                return "RecognitionMethodExtension";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/authenticationbehavior/wsdl";
            }
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }

    /// <summary>
    /// Full security level: inherits Name, Priority and Description from SecurityLevelInfo and adds
    /// any number of recognition groups plus an extension.
    /// </summary>
    [XmlType(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class SecurityLevel : SecurityLevelInfo {
        
        /// <summary>
        /// Each array item is written as its own RecognitionGroup element; the XmlElement name on
        /// the property is singular for that reason.
        /// </summary>
        private RecognitionGroup[] recognitionGroupField;
        
        private SecurityLevelExtension extensionField;
        
        private System.Xml.XmlAttribute[] anyAttrField;

        [XmlElement("RecognitionGroup", Order=0)]
        public RecognitionGroup[] RecognitionGroup {
            get {
                return this.recognitionGroupField;
            }
            set {
                this.recognitionGroupField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public SecurityLevelExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
        
        /// <summary>
        /// Overrides the base name "SecurityLevelInfo" so this derived type is reported under its
        /// own name.
        /// </summary>
        protected override string XmlTypeName {
            get {
                return "SecurityLevel";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/authenticationbehavior/wsdl";
            }
        }
        /// <summary>
        /// Base attributes are written first, then the arbitrary attributes held by this class.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // Inherited elements come before RecognitionGroup and Extension, matching the
            // base-first layout of the derived type.
            base.WriteXmlContent(writer);
            // A null array writes no RecognitionGroup elements at all; otherwise one element is
            // written per item, in array order.
            if ((this.recognitionGroupField != null)) {
                for (int i = 0; (i < this.recognitionGroupField.Length); i = (i + 1)) {
                    writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "RecognitionGroup", this.recognitionGroupField[i], "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "RecognitionGroup");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevelExtension");
        }
        /// <summary>
        /// The base gets the first chance so attributes it recognises are not swallowed into
        /// anyAttrField; anything it declines is kept here, and true is always returned.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            if (base.ReadXmlAttribute(reader)) {
                return true;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        /// <summary>
        /// Own element names are tried first; anything else, such as a Name element, falls through
        /// the switch to SecurityLevelInfo.ReadXmlElement, and false is returned only if neither
        /// level consumes it.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "RecognitionGroup":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        // Repeated RecognitionGroup elements accumulate through Append in document
                        // order, so three such elements yield a three-item array.
                        reader.Append(ref this.recognitionGroupField, reader.ReadElementObject<RecognitionGroup>(delegate {return new RecognitionGroup();}));
                        return true;
                    }
                    break;
                case "Extension":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        this.extensionField = reader.ReadElementObject<SecurityLevelExtension>(delegate {return new SecurityLevelExtension();});
                        return true;
                    }
                    break;
            }
            if (base.ReadXmlElement(reader)) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Base cleanup runs first, then both arrays built by Append here are trimmed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            base.EndXmlRead(reader);
            reader.Trim(ref this.recognitionGroupField);
            reader.Trim(ref this.anyAttrField);
        }
    }

    /// <summary>
    /// Selects a security level by token for a given authentication mode, with flags for regular
    /// and special-day schedules.
    /// </summary>
    [XmlType(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class SecurityLevelConstraint : XmlContract {
        
        /// <summary>
        /// Both schedule flags are non-optional bools: they default to false and are always
        /// written.
        /// </summary>
        private bool activeRegularScheduleField;
        
        private bool activeSpecialDayScheduleField;
        
        private string authenticationModeField;
        
        /// <summary>
        /// Held as a plain string; written and read like any other text element with no lookup of
        /// the token.
        /// </summary>
        private string securityLevelTokenField;
        
        private SecurityLevelConstraintExtension extensionField;
        
        private System.Xml.XmlAttribute[] anyAttrField;

        [XmlElement(Order=0)]
        public bool ActiveRegularSchedule {
            get {
                return this.activeRegularScheduleField;
            }
            set {
                this.activeRegularScheduleField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public bool ActiveSpecialDaySchedule {
            get {
                return this.activeSpecialDayScheduleField;
            }
            set {
                this.activeSpecialDayScheduleField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string AuthenticationMode {
            get {
                return this.authenticationModeField;
            }
            set {
                this.authenticationModeField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public string SecurityLevelToken {
            get {
                return this.securityLevelTokenField;
            }
            set {
                this.securityLevelTokenField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public SecurityLevelConstraintExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        [XmlAnyAttribute()]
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
                return "SecurityLevelConstraint";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/authenticationbehavior/wsdl";
            }
        }
        /// <summary>
        /// The class has no named attributes, so only the captured arbitrary ones are written.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        /// <summary>
        /// The five elements are written in the order of their Order values 0 to 4; the two bools
        /// are converted to XML text by writer.ToXml.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "ActiveRegularSchedule", writer.ToXml(this.activeRegularScheduleField));
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "ActiveSpecialDaySchedule", writer.ToXml(this.activeSpecialDayScheduleField));
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationMode", this.authenticationModeField);
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevelToken", this.securityLevelTokenField);
            writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevelConstraintExtension");
        }
        /// <summary>
        /// Every attribute is kept in anyAttrField and true is returned.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        /// <summary>
        /// Each case checks the namespace as well as the local name; a mismatch breaks out and ends
        /// in false so the element is left for the caller.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "ActiveRegularSchedule":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        // The element text is converted by reader.ToBoolean, the counterpart of
                        // writer.ToXml on write.
                        this.activeRegularScheduleField = reader.ToBoolean(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "ActiveSpecialDaySchedule":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        this.activeSpecialDayScheduleField = reader.ToBoolean(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "AuthenticationMode":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        this.authenticationModeField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "SecurityLevelToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        this.securityLevelTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Extension":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        this.extensionField = reader.ReadElementObject<SecurityLevelConstraintExtension>(delegate {return new SecurityLevelConstraintExtension();});
                        return true;
                    }
                    break;
            }
            return false;
        }
        /// <summary>
        /// Only anyAttrField is built by Append in this class, so only it is trimmed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyAttrField);
        }
    }

    /// <summary>
    /// Same open pattern as the other extension types: all child elements are kept raw.
    /// </summary>
    [XmlType(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class SecurityLevelConstraintExtension : XmlContract {
        
        private System.Xml.XmlElement[] anyField;
        
        [XmlAnyElement(Order=0)]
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
                return "SecurityLevelConstraintExtension";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/authenticationbehavior/wsdl";
            }
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Takes every child and always returns true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }

    /// <summary>
    /// Open extension for SecurityLevel; all child elements are kept raw.
    /// </summary>
    [XmlType(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class SecurityLevelExtension : XmlContract {
        
        private System.Xml.XmlElement[] anyField;
        
        [XmlAnyElement(Order=0)]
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
                return "SecurityLevelExtension";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/authenticationbehavior/wsdl";
            }
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Takes every child and always returns true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }

    /// <summary>
    /// Summary form of a security level; XmlInclude declares SecurityLevel as a derived type that
    /// may appear where this type is expected.
    /// </summary>
    [XmlInclude(typeof(SecurityLevel))]
    [XmlType(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class SecurityLevelInfo : SharpOnvifCommon.Onvif.DataEntity {
        
        private string nameField;
        
        /// <summary>
        /// A plain int with no Specified flag, so 0 is written when never set.
        /// </summary>
        private int priorityField;
        
        private string descriptionField;

        [XmlElement(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public int Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "SecurityLevelInfo";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/authenticationbehavior/wsdl";
            }
        }
        /// <summary>
        /// Content of the DataEntity base is written before Name, Priority and Description.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Name", this.nameField);
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Priority", writer.ToXml(this.priorityField));
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Description", this.descriptionField);
        }
        /// <summary>
        /// This class handles no attributes itself; unmatched elements go to the DataEntity base,
        /// and false is returned if that also declines.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "Name":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        this.nameField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Priority":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        // Text such as "5" becomes priorityField = 5 through reader.ToInt32.
                        this.priorityField = reader.ToInt32(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "Description":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                        this.descriptionField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            if (base.ReadXmlElement(reader)) {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Limits and feature flags reported by the service, carried almost entirely as attributes,
    /// with open element content and open attributes kept alongside.
    /// </summary>
    [XmlType(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class ServiceCapabilities : XmlContract {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <summary>
        /// The six limits are uint with no Specified flag, so each defaults to 0 and is always
        /// written.
        /// </summary>
        private uint maxLimitField;
        
        private uint maxAuthenticationProfilesField;
        
        private uint maxPoliciesPerAuthenticationProfileField;
        
        private uint maxSecurityLevelsField;
        
        private uint maxRecognitionGroupsPerSecurityLevelField;
        
        private uint maxRecognitionMethodsPerRecognitionGroupField;
        
        /// <summary>
        /// Optional attribute: it is emitted only when the Specified flag below is true, so false
        /// with the flag unset omits it, while false with the flag set writes it.
        /// </summary>
        private bool clientSuppliedTokenSupportedField;
        
        private bool clientSuppliedTokenSupportedFieldSpecified;
        
        private string[] supportedAuthenticationModesField;
        
        private System.Xml.XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [XmlAttribute()]
        public uint MaxLimit {
            get {
                return this.maxLimitField;
            }
            set {
                this.maxLimitField = value;
            }
        }
        
        [XmlAttribute()]
        public uint MaxAuthenticationProfiles {
            get {
                return this.maxAuthenticationProfilesField;
            }
            set {
                this.maxAuthenticationProfilesField = value;
            }
        }
        
        [XmlAttribute()]
        public uint MaxPoliciesPerAuthenticationProfile {
            get {
                return this.maxPoliciesPerAuthenticationProfileField;
            }
            set {
                this.maxPoliciesPerAuthenticationProfileField = value;
            }
        }
        
        [XmlAttribute()]
        public uint MaxSecurityLevels {
            get {
                return this.maxSecurityLevelsField;
            }
            set {
                this.maxSecurityLevelsField = value;
            }
        }
        
        [XmlAttribute()]
        public uint MaxRecognitionGroupsPerSecurityLevel {
            get {
                return this.maxRecognitionGroupsPerSecurityLevelField;
            }
            set {
                this.maxRecognitionGroupsPerSecurityLevelField = value;
            }
        }
        
        [XmlAttribute()]
        public uint MaxRecognitionMethodsPerRecognitionGroup {
            get {
                return this.maxRecognitionMethodsPerRecognitionGroupField;
            }
            set {
                this.maxRecognitionMethodsPerRecognitionGroupField = value;
            }
        }
        
        [XmlAttribute()]
        public bool ClientSuppliedTokenSupported {
            get {
                return this.clientSuppliedTokenSupportedField;
            }
            set {
                this.clientSuppliedTokenSupportedField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; it only controls whether
        /// ClientSuppliedTokenSupported is written.
        /// </summary>
        [XmlIgnore()]
        public bool ClientSuppliedTokenSupportedSpecified {
            get {
                return this.clientSuppliedTokenSupportedFieldSpecified;
            }
            set {
                this.clientSuppliedTokenSupportedFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A list-valued attribute: the array is joined into one attribute value on write and split
        /// back into an array on read.
        /// </summary>
        [XmlAttribute()]
        public string[] SupportedAuthenticationModes {
            get {
                return this.supportedAuthenticationModesField;
            }
            set {
                this.supportedAuthenticationModesField = value;
            }
        }
        
        [XmlAnyAttribute()]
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
                return "ServiceCapabilities";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/authenticationbehavior/wsdl";
            }
        }
        /// <summary>
        /// Unqualified attributes are written with a null namespace; the six limits are always
        /// written, even when 0.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAttributeString(null, "MaxLimit", writer.ToXml(this.maxLimitField));
            writer.WriteAttributeString(null, "MaxAuthenticationProfiles", writer.ToXml(this.maxAuthenticationProfilesField));
            writer.WriteAttributeString(null, "MaxPoliciesPerAuthenticationProfile", writer.ToXml(this.maxPoliciesPerAuthenticationProfileField));
            writer.WriteAttributeString(null, "MaxSecurityLevels", writer.ToXml(this.maxSecurityLevelsField));
            writer.WriteAttributeString(null, "MaxRecognitionGroupsPerSecurityLevel", writer.ToXml(this.maxRecognitionGroupsPerSecurityLevelField));
            writer.WriteAttributeString(null, "MaxRecognitionMethodsPerRecognitionGroup", writer.ToXml(this.maxRecognitionMethodsPerRecognitionGroupField));
            // Gate for the optional attribute, matching the Specified flag that ReadXmlAttribute
            // sets.
            if ((this.clientSuppliedTokenSupportedFieldSpecified == true)) {
                writer.WriteAttributeString(null, "ClientSuppliedTokenSupported", writer.ToXml(this.clientSuppliedTokenSupportedField));
            }
            // writer.JoinList turns the array into a single attribute value; reader.SplitList
            // reverses it in ReadXmlAttribute.
            writer.WriteAttributeString(null, "SupportedAuthenticationModes", writer.JoinList(this.supportedAuthenticationModesField));
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Named attributes are accepted only when unqualified (null or empty namespace); a
        /// qualified attribute with a known local name breaks out and is kept in anyAttrField, so
        /// this method always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            switch (reader.LocalName) {
                case "MaxLimit":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        // For example MaxSecurityLevels="8" stores 8 through reader.ToUInt32.
                        this.maxLimitField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "MaxAuthenticationProfiles":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.maxAuthenticationProfilesField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "MaxPoliciesPerAuthenticationProfile":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.maxPoliciesPerAuthenticationProfileField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "MaxSecurityLevels":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.maxSecurityLevelsField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "MaxRecognitionGroupsPerSecurityLevel":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.maxRecognitionGroupsPerSecurityLevelField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "MaxRecognitionMethodsPerRecognitionGroup":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.maxRecognitionMethodsPerRecognitionGroupField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "ClientSuppliedTokenSupported":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.clientSuppliedTokenSupportedField = reader.ToBoolean(reader.AttributeValue);
                        // Reading the attribute marks it present, so a value that was read is
                        // written back even when false.
                        this.clientSuppliedTokenSupportedFieldSpecified = true;
                        return true;
                    }
                    break;
                case "SupportedAuthenticationModes":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        // The single attribute value is split back into an array by
                        // reader.SplitList.
                        this.supportedAuthenticationModesField = reader.SplitList(reader.AttributeValue);
                        return true;
                    }
                    break;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        /// <summary>
        /// The class has no named child elements, so every child goes to anyField and true is
        /// returned.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        /// <summary>
        /// Both arrays are built by Append, so both are trimmed once reading ends.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }

    // Wrapper Messages
    [XmlRoot("SetAuthenticationProfile", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class SetAuthenticationProfileRequest : XmlContract {
        
        /// <summary>
        /// The single profile carried by the request; null until set through a constructor, the
        /// property or ReadXmlElement.
        /// </summary>
        private AuthenticationProfile authenticationProfileField;

        /// <summary>
        /// Lets an empty request be created and then filled in by ReadXmlElement.
        /// </summary>
        public SetAuthenticationProfileRequest() {}
        
        /// <summary>
        /// Stores the given profile as is, including null.
        /// </summary>
        public SetAuthenticationProfileRequest(AuthenticationProfile authenticationProfile) {
            this.authenticationProfileField = authenticationProfile;
        }
        
        [XmlElement(Order=0)]
        public AuthenticationProfile AuthenticationProfile {
            get {
                return this.authenticationProfileField;
            }
            set {
                this.authenticationProfileField = value;
            }
        }
        
        /// <summary>
        /// The request body is one AuthenticationProfile element in the authentication behavior
        /// namespace.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfile", this.authenticationProfileField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfile");
        }
        
        /// <summary>
        /// Only an AuthenticationProfile element in that namespace is consumed; any other child
        /// returns false and is left for the caller.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "AuthenticationProfile" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl") {
                this.authenticationProfileField = reader.ReadElementObject<AuthenticationProfile>(delegate {return new AuthenticationProfile();});
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Empty response: it declares no fields and overrides nothing, so it reads and writes only
    /// what XmlContract itself handles.
    /// </summary>
    [XmlRoot("SetAuthenticationProfileResponse", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class SetAuthenticationProfileResponse : XmlContract {

        /// <summary>
        /// Public parameterless constructor so the empty response can be instantiated before being
        /// read.
        /// </summary>
        public SetAuthenticationProfileResponse() {}
        
    }
}
