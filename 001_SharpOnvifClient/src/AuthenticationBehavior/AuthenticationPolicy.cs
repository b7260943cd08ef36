/*
 * Holds one authentication policy and converts it to and from XML in the authentication behavior
 * namespace: a schedule token, any number of security level constraints, an extension object and
 * arbitrary extra attributes. Writing emits the elements in the order given by the Order values on
 * the properties, and reading fills the same private fields element by element. Repeated
 * constraints and attributes are gathered with Append while reading, and EndXmlRead then calls
 * Trim on both arrays, so the two steps must stay paired for any new repeated field.
 */
#pragma warning disable 1591

namespace SharpOnvifClient.AuthenticationBehavior {
    using System.Xml.Serialization;
    using System;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class AuthenticationPolicy : SharpOnvifCommon.Xml.XmlContract
    {
        private string scheduleTokenField;
        
        private SecurityLevelConstraint[] securityLevelConstraintField;
        
        private AuthenticationPolicyExtension extensionField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string ScheduleToken
        {
            get { return this.scheduleTokenField; }
            set { this.scheduleTokenField = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityLevelConstraint", Order = 1)]
        public SecurityLevelConstraint[] SecurityLevelConstraint
        {
            get { return this.securityLevelConstraintField; }
            set { this.securityLevelConstraintField = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public AuthenticationPolicyExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }
        
        /// <summary>
        /// Fixed type name and namespace this contract reports to XmlContract.
        /// </summary>
        protected override string XmlTypeName
        {
            get { return "AuthenticationPolicy"; }
        }
        
        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/authenticationbehavior/wsdl"; }
        }
        
        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Writes back every extra attribute captured by ReadXmlAttribute, so unknown
            // attributes survive a read and write round trip through this object.
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The order schedule token, then constraints, then extension, mirrors Order 0, 1 and 2
            // on the properties; changing one without the other puts the two out of step.
            writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "ScheduleToken", this.scheduleTokenField);
            // A null array writes no SecurityLevelConstraint elements; otherwise each entry
            // becomes its own sibling element rather than one wrapper holding a list.
            if (this.securityLevelConstraintField != null)
            {
                for (int i = 0; i < this.securityLevelConstraintField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevelConstraint", this.securityLevelConstraintField[i], "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevelConstraint");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationPolicyExtension");
        }
        
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Every attribute offered here is appended to anyAttrField and reported as handled, so
            // none is declined.
            reader.Append<System.Xml.XmlAttribute>(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Elements from any other namespace are declined with false even if their local name
            // matches, so this class does not consume them.
            if (reader.NamespaceUri != "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                return false;
            }
            switch (reader.LocalName)
            {
                case "ScheduleToken":
                    // A repeated ScheduleToken overwrites the earlier value, so the last one read
                    // wins; the same holds for Extension below, while constraints accumulate.
                    this.scheduleTokenField = reader.ReadElementText();
                    return true;
                case "SecurityLevelConstraint":
                    reader.Append<SecurityLevelConstraint>(ref this.securityLevelConstraintField, reader.ReadElementObject<SecurityLevelConstraint>(() => new SecurityLevelConstraint()));
                    return true;
                case "Extension":
                    this.extensionField = reader.ReadElementObject<AuthenticationPolicyExtension>(() => new AuthenticationPolicyExtension());
                    return true;
                // Unknown local names in this namespace are declined as well.
                default:
                    return false;
            }
        }
        
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Runs after all content is read, passing both arrays built by Append through Trim.
            reader.Trim<SecurityLevelConstraint>(ref this.securityLevelConstraintField);
            reader.Trim<System.Xml.XmlAttribute>(ref this.anyAttrField);
        }
    }
}

#pragma warning restore 1591
