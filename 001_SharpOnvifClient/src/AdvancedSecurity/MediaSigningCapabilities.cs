/*
 * Models media signing capability flags in the advanced security namespace and reads and writes
 * them as XML attributes through the XmlContract overrides. Each of the two booleans has a
 * Specified flag: WriteXmlAttributes writes the value only when its flag is true, and
 * ReadXmlAttribute sets the flag when the attribute arrives. Attributes it does not recognise go
 * to AnyAttr, which is written after the known ones. EndXmlRead passes that array to Trim.
 */
#pragma warning disable CS1591

using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class MediaSigningCapabilities : XmlContract {
        
        /// <summary>
        /// A bool cannot be null, so the Specified partner records whether the attribute is
        /// present. MediaSigningSupported false with its flag false writes nothing; with the flag
        /// true, it writes false.
        /// </summary>
        private bool mediaSigningSupportedField;
        private bool mediaSigningSupportedFieldSpecified;
        private bool userMediaSigningKeySupportedField;
        private bool userMediaSigningKeySupportedFieldSpecified;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MediaSigningSupported {
            get {
                return this.mediaSigningSupportedField;
            }
            set {
                this.mediaSigningSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MediaSigningSupportedSpecified {
            get {
                return this.mediaSigningSupportedFieldSpecified;
            }
            set {
                this.mediaSigningSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UserMediaSigningKeySupported {
            get {
                return this.userMediaSigningKeySupportedField;
            }
            set {
                this.userMediaSigningKeySupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserMediaSigningKeySupportedSpecified {
            get {
                return this.userMediaSigningKeySupportedFieldSpecified;
            }
            set {
                this.userMediaSigningKeySupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName => "MediaSigningCapabilities";
        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        /// <summary>
        /// Example: if only UserMediaSigningKeySupportedSpecified is true, just that one attribute
        /// is written, followed by any stored extra attributes.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (MediaSigningSupportedSpecified) writer.WriteAttributeString(null, "MediaSigningSupported", writer.ToXml(MediaSigningSupported));
            if (UserMediaSigningKeySupportedSpecified) writer.WriteAttributeString(null, "UserMediaSigningKeySupported", writer.ToXml(UserMediaSigningKeySupported));
            writer.WriteAnyAttributes(AnyAttr);
        }

        /// <summary>
        /// Accepts the two names only with an empty namespace. Any other attribute, including these
        /// names under a namespace, is appended to anyAttrField, so the method returns true for
        /// every attribute.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MediaSigningSupported":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { MediaSigningSupported = reader.ToBoolean(reader.AttributeValue); MediaSigningSupportedSpecified = true; return true; }
                    break;
                case "UserMediaSigningKeySupported":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { UserMediaSigningKeySupported = reader.ToBoolean(reader.AttributeValue); UserMediaSigningKeySupportedSpecified = true; return true; }
                    break;
            }
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// This class defines no element reading, so only the attribute array built by Append is
        /// passed to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyAttrField);
        }
    }
}

#pragma warning restore CS1591
