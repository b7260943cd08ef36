/*
 * Serialises the second extension level of the security capabilities: two boolean elements, a
 * repeated integer element and a list of unknown child elements. Writing emits Dot1X, then one
 * SupportedEAPMethod element per array entry, then RemoteUserHandling and the unknown elements.
 * Reading sets the flags, appends each integer and each unmatched child to its array, and
 * EndXmlRead passes both arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SecurityCapabilitiesExtension2 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SecurityCapabilitiesExtension2", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SecurityCapabilitiesExtension2 : XmlContract
    {
        private bool dot1XField;
        /// <summary>
        /// Stays null when no SupportedEAPMethod element is read or assigned. The write loop guards
        /// against that.
        /// </summary>
        private int[] supportedEAPMethodField;
        private bool remoteUserHandlingField;
        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public bool Dot1X
        {
            get { return this.dot1XField; }
            set { this.dot1XField = value; }
        }

        [XmlElement("SupportedEAPMethod", Order = 1)]
        public int[] SupportedEAPMethod
        {
            get { return this.supportedEAPMethodField; }
            set { this.supportedEAPMethodField = value; }
        }

        [XmlElement(Order = 2)]
        public bool RemoteUserHandling
        {
            get { return this.remoteUserHandlingField; }
            set { this.remoteUserHandlingField = value; }
        }

        [XmlAnyElement(Order = 3)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "SecurityCapabilitiesExtension2";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Dot1X", writer.ToXml(this.dot1XField));
            // A null array writes no SupportedEAPMethod elements at all. An array of {13, 25}
            // writes two elements, one per value.
            if (this.supportedEAPMethodField != null)
            {
                foreach (int item in this.supportedEAPMethodField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "SupportedEAPMethod", writer.ToXml(item));
                }
            }
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RemoteUserHandling", writer.ToXml(this.remoteUserHandlingField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Dot1X":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dot1XField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "SupportedEAPMethod":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each occurrence converts its text to an int and appends it, so two elements
                    // reading 13 and 25 leave two entries in the array.
                    reader.Append(ref this.supportedEAPMethodField, reader.ToInt32(reader.ReadElementText()));
                    return true;
                case "RemoteUserHandling":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.remoteUserHandlingField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            // Unknown names, and known names in a foreign namespace, are kept in anyField, so this
            // method never returns false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both repeatable fields are built with Append during reading and are passed to Trim only
        /// after the last child is read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.supportedEAPMethodField);
            reader.Trim(ref this.anyField);
        }
    }
}
