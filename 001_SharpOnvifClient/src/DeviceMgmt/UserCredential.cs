/*
 * Maps the ONVIF device-management UserCredential element to and from XML by overriding the
 * XmlContract hooks. WriteXmlContent emits the child elements. ReadXmlElement consumes one child
 * element per call. EndXmlRead finishes the Any array once reading ends. The four known children
 * are matched by both local name and the device namespace. Any other child element is kept in Any
 * so it can be written out again. UserCredentialExtension holds only this kind of open content.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/device/wsdl")]
    public class UserCredential : XmlContract {
        
        private string userNameField;
        
        private string passwordField;
        
        private UserCredentialExtension extensionField;
        
        private string tokenField;
        
        /// <summary>
        /// Collects child elements that no named case in ReadXmlElement matched; WriteXmlContent
        /// emits them last, after Token.
        /// </summary>
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public UserCredentialExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        /// <summary>
        /// This name and the namespace below match the XmlTypeAttribute on the class, so keep all
        /// three in step.
        /// </summary>
        protected override string XmlTypeName
        {
            get { return "UserCredential"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/device/wsdl"; }
        }

        /// <summary>
        /// Elements are written in the same order as the Order values 0 to 4 on the properties;
        /// reordering one side without the other makes this output differ from the XmlSerializer
        /// layout.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "UserName", this.userNameField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Password", this.passwordField);
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Extension", this.extensionField, null, null);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Token", this.tokenField);
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Every branch returns true, so no child is left unconsumed. A name matches only together
        /// with the device namespace, so a UserName element in another namespace falls to the
        /// default case and ends up in Any.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "UserName" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    this.userNameField = reader.ReadElementText();
                    return true;
                case "Password" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    this.passwordField = reader.ReadElementText();
                    return true;
                case "Extension" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    // The factory lambda supplies the UserCredentialExtension instance that the
                    // reader fills from this element.
                    this.extensionField = reader.ReadElementObject<UserCredentialExtension>(() => new UserCredentialExtension());
                    return true;
                case "Token" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    this.tokenField = reader.ReadElementText();
                    return true;
                default:
                    // Unknown elements are appended rather than dropped, so extension content read
                    // from a device can be sent back.
                    reader.Append<System.Xml.XmlElement>(ref this.anyField, reader.ReadAnyElement());
                    return true;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs after all Append calls for this element, so it sees the complete anyField
            // array.
            reader.Trim<System.Xml.XmlElement>(ref this.anyField);
        }
    }
    
    
    /// <summary>
    /// Every child element, whatever its name or namespace, is appended to Any when read and
    /// emitted by WriteXmlContent.
    /// </summary>
    public class UserCredentialExtension : XmlContract {
        
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            reader.Append<System.Xml.XmlElement>(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim<System.Xml.XmlElement>(ref this.anyField);
        }
    }
}
