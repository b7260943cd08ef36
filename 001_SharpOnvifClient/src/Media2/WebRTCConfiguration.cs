/*
 * Holds one WebRTC configuration of the media service and converts it to and from XML by hand.
 * Elements are written in the order of their Order values, from SignalingServer first to the Any
 * elements last. Enabled is always written. Connected is written only when ConnectedSpecified is
 * set, and the reader sets that flag when Connected arrives. Child elements that match no known
 * name in the media namespace, and every attribute, are collected into Any and AnyAttr and written
 * back out. EndXmlRead trims both arrays after reading.
 */
namespace SharpOnvifClient.Media2
{
    using System;
    using System.Linq;

    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class WebRTCConfiguration : global::SharpOnvifCommon.Xml.XmlContract
    {
        
        private string signalingServerField;
        
        private string certPathValidationPolicyIDField;
        
        private string authorizationServerField;
        
        private string defaultProfileField;
        
        private bool enabledField;
        
        /// <summary>
        /// Paired with connectedFieldSpecified because Connected is optional in the output; Enabled
        /// has no such pair.
        /// </summary>
        private bool connectedField;
        
        private bool connectedFieldSpecified;
        
        private string errorField;
        
        private global::System.Xml.XmlElement[] anyField;

        private global::System.Xml.XmlAttribute[] anyAttrField;

        /// <summary>
        /// Although it is marked anyURI in the serializer attribute, it is stored, written and read
        /// as a plain string with no check on its form.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="anyURI")]
        public string SignalingServer {
            get {
                return this.signalingServerField;
            }
            set {
                this.signalingServerField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CertPathValidationPolicyID {
            get {
                return this.certPathValidationPolicyIDField;
            }
            set {
                this.certPathValidationPolicyIDField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AuthorizationServer {
            get {
                return this.authorizationServerField;
            }
            set {
                this.authorizationServerField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DefaultProfile {
            get {
                return this.defaultProfileField;
            }
            set {
                this.defaultProfileField = value;
            }
        }
        
        /// <summary>
        /// Without a Specified flag, an Enabled that was never set is written as false rather than
        /// left out.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool Connected {
            get {
                return this.connectedField;
            }
            set {
                this.connectedField = value;
            }
        }

        /// <summary>
        /// Defaults to false, so setting Connected alone does not put it in the output.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConnectedSpecified {
            get {
                return this.connectedFieldSpecified;
            }
            set {
                this.connectedFieldSpecified = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }

        /// <summary>
        /// Filled by the default case in ReadXmlElement and written last by WriteXmlContent.
        /// </summary>
        [global::System.Xml.Serialization.XmlAnyElementAttribute(Order=7)]
        public global::System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public global::System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName => "WebRTCConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

        /// <summary>
        /// No named attributes exist, so only the collected AnyAttr items are written.
        /// </summary>
        protected override void WriteXmlAttributes(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.AnyAttr);
        }

        /// <summary>
        /// The call order fixes the element order in the output. For example, with
        /// ConnectedSpecified false, Enabled is followed directly by Error.
        /// </summary>
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "SignalingServer", this.SignalingServer);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "CertPathValidationPolicyID", this.CertPathValidationPolicyID);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "AuthorizationServer", this.AuthorizationServer);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "DefaultProfile", this.DefaultProfile);
            // ToXml converts the bool to its XML text form before it is written as element text.
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Enabled", writer.ToXml(this.Enabled));
            if (this.ConnectedSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Connected", writer.ToXml(this.Connected));
            }
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Error", this.Error);
            writer.WriteAny(this.Any);
        }

        /// <summary>
        /// Every attribute, with or without a namespace, is appended to AnyAttr and counted as
        /// handled.
        /// </summary>
        protected override bool ReadXmlAttribute(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Names match only in the media namespace. For example, a Connected element in another
        /// namespace goes to Any and leaves ConnectedSpecified false.
        /// </summary>
        protected override bool ReadXmlElement(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SignalingServer" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                    this.SignalingServer = reader.ReadElementText();
                    return true;
                case "CertPathValidationPolicyID" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                    this.CertPathValidationPolicyID = reader.ReadElementText();
                    return true;
                case "AuthorizationServer" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                    this.AuthorizationServer = reader.ReadElementText();
                    return true;
                case "DefaultProfile" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                    this.DefaultProfile = reader.ReadElementText();
                    return true;
                case "Enabled" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                    // The element text is parsed with ToBoolean, the same conversion used for
                    // Connected.
                    this.Enabled = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Connected" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                    this.Connected = reader.ToBoolean(reader.ReadElementText());
                    // Setting the flag after the value lets a Connected read in be written back on
                    // the next serialization.
                    this.ConnectedSpecified = true;
                    return true;
                case "Error" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                    this.Error = reader.ReadElementText();
                    return true;
                // Returning true keeps unknown children in Any instead of reporting them as
                // unhandled.
                default:
                    reader.Append(ref this.anyField, reader.ReadAnyElement());
                    return true;
            }
        }

        /// <summary>
        /// Append and Trim both take the fields by ref, so either may swap in a new array.
        /// </summary>
        protected override void EndXmlRead(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
