/*
 * Carries an open-ended extension block whose children are kept as raw XmlElement objects instead
 * of typed fields. Reading accepts every child element whatever its namespace or name, unlike
 * AuthenticationPolicy, which checks its namespace first, and writing emits the captured elements
 * back out.
 */
#pragma warning disable 1591

namespace SharpOnvifClient.AuthenticationBehavior {
    using System.Xml.Serialization;
    using System;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class AuthenticationPolicyExtension : SharpOnvifCommon.Xml.XmlContract
    {
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order = 0)]
        public System.Xml.XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }
        
        protected override string XmlTypeName
        {
            get { return "AuthenticationPolicyExtension"; }
        }
        
        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/authenticationbehavior/wsdl"; }
        }
        
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }
        
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Returns true for every element, so nothing inside an extension is ever declined;
            // each one is appended to anyField.
            reader.Append<System.Xml.XmlElement>(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Trim pairs with the Append above and runs once reading has finished.
            reader.Trim<System.Xml.XmlElement>(ref this.anyField);
        }
    }
}

#pragma warning restore 1591
