/*
 * Maps the ONVIF access-control AccessPointCapabilities type to and from XML through the
 * XmlContract hooks. SupportedSecurityLevels, Extension and unmatched child elements go in as
 * elements, in that order. Every other value travels as an attribute on the element itself.
 * Reading fills the backing fields one attribute or element at a time, and EndXmlRead then passes
 * the arrays that Append grew to Trim. Five optional booleans each have a companion Specified
 * flag. Reading an attribute sets its flag, and writing emits the attribute only when the flag is
 * set, so absent values stay absent on a round trip.
 */
namespace SharpOnvifClient.AccessControl
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class AccessPointCapabilities : XmlContract
    {
        /// <summary>
        /// Grown one entry per SupportedSecurityLevels element by ReadXmlElement and written back
        /// as one element per entry, so the array order is the document order.
        /// </summary>
        private string[] supportedSecurityLevelsField;
        
        private SupportedSecurityLevelsExtension extensionField;
        
        private XmlElement[] anyField;
        
        /// <summary>
        /// This flag has no Specified partner, so WriteXmlAttributes emits DisableAccessPoint every
        /// time, including the default false.
        /// </summary>
        private bool disableAccessPointField;
        
        private bool duressField;
        
        /// <summary>
        /// Each of the Specified flags gates its matching attribute in WriteXmlAttributes. Setting
        /// Duress to true while leaving DuressSpecified false writes nothing for Duress.
        /// </summary>
        private bool duressFieldSpecified;
        
        private bool anonymousAccessField;
        
        private bool anonymousAccessFieldSpecified;
        
        private bool accessTakenField;
        
        private bool accessTakenFieldSpecified;
        
        private bool externalAuthorizationField;
        
        private bool externalAuthorizationFieldSpecified;
        
        /// <summary>
        /// Held as a single attribute value that SplitList turns into an array on read and JoinList
        /// turns back into one string on write.
        /// </summary>
        private string[] supportedRecognitionTypesField;
        
        private bool identifierAccessField;
        
        private bool identifierAccessFieldSpecified;
        
        private string[] supportedFeedbackTypesField;
        
        /// <summary>
        /// Collects every attribute that ReadXmlAttribute does not claim. WriteXmlAttributes writes
        /// these back last, after the named attributes.
        /// </summary>
        private XmlAttribute[] anyAttrField;
        
        [XmlElement("SupportedSecurityLevels", Order=0)]
        public string[] SupportedSecurityLevels {
            get {
                return this.supportedSecurityLevelsField;
            }
            set {
                this.supportedSecurityLevelsField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public SupportedSecurityLevelsExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        [XmlAnyElement(Order=2)]
        public XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [XmlAttribute]
        public bool DisableAccessPoint {
            get {
                return this.disableAccessPointField;
            }
            set {
                this.disableAccessPointField = value;
            }
        }
        
        [XmlAttribute]
        public bool Duress {
            get {
                return this.duressField;
            }
            set {
                this.duressField = value;
            }
        }
        
        /// <summary>
        /// With XmlSerializer, a bool property named after another property plus "Specified"
        /// decides whether that property is emitted. XmlIgnore stops the flag from being serialized
        /// as data of its own.
        /// </summary>
        [XmlIgnore]
        public bool DuressSpecified {
            get {
                return this.duressFieldSpecified;
            }
            set {
                this.duressFieldSpecified = value;
            }
        }
        
        [XmlAttribute]
        public bool AnonymousAccess {
            get {
                return this.anonymousAccessField;
            }
            set {
                this.anonymousAccessField = value;
            }
        }
        
        [XmlIgnore]
        public bool AnonymousAccessSpecified {
            get {
                return this.anonymousAccessFieldSpecified;
            }
            set {
                this.anonymousAccessFieldSpecified = value;
            }
        }
        
        [XmlAttribute]
        public bool AccessTaken {
            get {
                return this.accessTakenField;
            }
            set {
                this.accessTakenField = value;
            }
        }
        
        [XmlIgnore]
        public bool AccessTakenSpecified {
            get {
                return this.accessTakenFieldSpecified;
            }
            set {
                this.accessTakenFieldSpecified = value;
            }
        }
        
        [XmlAttribute]
        public bool ExternalAuthorization {
            get {
                return this.externalAuthorizationField;
            }
            set {
                this.externalAuthorizationField = value;
            }
        }
        
        [XmlIgnore]
        public bool ExternalAuthorizationSpecified {
            get {
                return this.externalAuthorizationFieldSpecified;
            }
            set {
                this.externalAuthorizationFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer maps an array-typed property marked XmlAttribute to a single attribute
        /// holding a whitespace-separated list.
        /// </summary>
        [XmlAttribute]
        public string[] SupportedRecognitionTypes {
            get {
                return this.supportedRecognitionTypesField;
            }
            set {
                this.supportedRecognitionTypesField = value;
            }
        }
        
        [XmlAttribute]
        public bool IdentifierAccess {
            get {
                return this.identifierAccessField;
            }
            set {
                this.identifierAccessField = value;
            }
        }
        
        [XmlIgnore]
        public bool IdentifierAccessSpecified {
            get {
                return this.identifierAccessFieldSpecified;
            }
            set {
                this.identifierAccessFieldSpecified = value;
            }
        }
        
        [XmlAttribute]
        public string[] SupportedFeedbackTypes {
            get {
                return this.supportedFeedbackTypesField;
            }
            set {
                this.supportedFeedbackTypesField = value;
            }
        }
        
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "AccessPointCapabilities";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/accesscontrol/wsdl";
            }
        }
        
        /// <summary>
        /// Attributes are written in a fixed order: DisableAccessPoint unconditionally, each
        /// optional flag only when its Specified field is true, and the two list attributes
        /// unconditionally. Unclaimed attributes follow last. For example, after reading only
        /// Duress="true", the output holds DisableAccessPoint (false), Duress (true) and the two
        /// list attributes, but no AnonymousAccess, AccessTaken, ExternalAuthorization or
        /// IdentifierAccess.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAttributeString(null, "DisableAccessPoint", writer.ToXml(this.disableAccessPointField));
            if (this.duressFieldSpecified) {
                writer.WriteAttributeString(null, "Duress", writer.ToXml(this.duressField));
            }
            if (this.anonymousAccessFieldSpecified) {
                writer.WriteAttributeString(null, "AnonymousAccess", writer.ToXml(this.anonymousAccessField));
            }
            if (this.accessTakenFieldSpecified) {
                writer.WriteAttributeString(null, "AccessTaken", writer.ToXml(this.accessTakenField));
            }
            if (this.externalAuthorizationFieldSpecified) {
                writer.WriteAttributeString(null, "ExternalAuthorization", writer.ToXml(this.externalAuthorizationField));
            }
            writer.WriteAttributeString(null, "SupportedRecognitionTypes", writer.JoinList(this.supportedRecognitionTypesField));
            if (this.identifierAccessFieldSpecified) {
                writer.WriteAttributeString(null, "IdentifierAccess", writer.ToXml(this.identifierAccessField));
            }
            writer.WriteAttributeString(null, "SupportedFeedbackTypes", writer.JoinList(this.supportedFeedbackTypesField));
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        
        /// <summary>
        /// Element order here follows the Order values 0, 1 and 2 on the properties. A null
        /// SupportedSecurityLevels array writes no elements at all. An array of {"a", "b"} writes
        /// two sibling SupportedSecurityLevels elements.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            if ((this.supportedSecurityLevelsField != null)) {
                int i = 0;
                for (; (i < this.supportedSecurityLevelsField.Length); i = (i + 1)) {
                    writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "SupportedSecurityLevels", this.supportedSecurityLevelsField[i]);
                }
            }
            // The element name and the XML type name are both passed, so the Extension child is
            // written under this type's namespace with the SupportedSecurityLevelsExtension type.
            writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/accesscontrol/wsdl", "SupportedSecurityLevelsExtension");
            writer.WriteAny(this.anyField);
        }
        
        /// <summary>
        /// Named attributes are matched by local name and accepted only when they carry no
        /// namespace. A known name in some namespace hits break and falls through to AnyAttr, the
        /// same as an unknown name. The method returns true on every path, so it never reports an
        /// attribute as unhandled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            switch (reader.LocalName) {
                case "DisableAccessPoint":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.disableAccessPointField = reader.ToBoolean(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "Duress":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.duressField = reader.ToBoolean(reader.AttributeValue);
                        // The Specified flag is set alongside the value so that a later
                        // WriteXmlAttributes writes the attribute back. Without it, a read value
                        // would be dropped on the next write.
                        this.duressFieldSpecified = true;
                        return true;
                    }
                    break;
                case "AnonymousAccess":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.anonymousAccessField = reader.ToBoolean(reader.AttributeValue);
                        this.anonymousAccessFieldSpecified = true;
                        return true;
                    }
                    break;
                case "AccessTaken":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.accessTakenField = reader.ToBoolean(reader.AttributeValue);
                        this.accessTakenFieldSpecified = true;
                        return true;
                    }
                    break;
                case "ExternalAuthorization":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.externalAuthorizationField = reader.ToBoolean(reader.AttributeValue);
                        this.externalAuthorizationFieldSpecified = true;
                        return true;
                    }
                    break;
                case "SupportedRecognitionTypes":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        // SplitList replaces the whole array rather than appending to it, so if
                        // the attribute occurred twice only the last value would remain.
                        this.supportedRecognitionTypesField = reader.SplitList(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "IdentifierAccess":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.identifierAccessField = reader.ToBoolean(reader.AttributeValue);
                        this.identifierAccessFieldSpecified = true;
                        return true;
                    }
                    break;
                case "SupportedFeedbackTypes":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.supportedFeedbackTypesField = reader.SplitList(reader.AttributeValue);
                        return true;
                    }
                    break;
            }
            // Reached for unknown names and for known names in a namespace. The attribute is kept
            // in AnyAttr instead of being discarded.
            reader.Append<XmlAttribute>(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        /// <summary>
        /// Child elements are matched only in the access-control namespace. Repeated
        /// SupportedSecurityLevels elements accumulate through Append, while an Extension element
        /// replaces the field. Every other element is appended to Any, so the method always returns
        /// true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "SupportedSecurityLevels":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")) {
                        reader.Append<string>(ref this.supportedSecurityLevelsField, reader.ReadElementText());
                        return true;
                    }
                    break;
                case "Extension":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")) {
                        // ReadElementObject gets a factory for a new
                        // SupportedSecurityLevelsExtension, and its result overwrites the field.
                        // If Extension appears more than once, only the last one is kept.
                        this.extensionField = reader.ReadElementObject(delegate () {
                            return new SupportedSecurityLevelsExtension();
                        });
                        return true;
                    }
                    break;
            }
            reader.Append<XmlElement>(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        
        /// <summary>
        /// Only the three arrays built up by Append are passed to Trim. The two list attributes are
        /// assigned whole by SplitList and are not passed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.supportedSecurityLevelsField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
