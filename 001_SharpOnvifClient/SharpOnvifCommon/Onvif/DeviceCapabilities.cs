/*
 * Groups an XAddr string with network, system, I/O and security capability objects and an
 * extension, for the IXmlReader/IXmlWriter serializer. Writing emits XAddr and then each child
 * object in a fixed order, passing the child's schema type name along with its element name.
 * Reading matches each child element by local name and schema namespace, and builds the child
 * through ReadElementObject with a factory for that type. Unknown attributes are collected in
 * AnyAttr and trimmed when reading ends. There is no Any element array, so an element that matches
 * no case is reported as unhandled rather than stored.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DeviceCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("DeviceCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class DeviceCapabilities : XmlContract
    {
        /// <summary>
        /// Holds the XAddr element text, copied from and to the element without conversion.
        /// </summary>
        private string xAddrField;
        private NetworkCapabilities networkField;
        private SystemCapabilities systemField;
        private IOCapabilities iOField;
        private SecurityCapabilities securityField;
        private DeviceCapabilitiesExtension extensionField;
        private XmlAttribute[] anyAttrField;

        /// <summary>
        /// The Order values 0 to 5 match the sequence used in WriteXmlContent. Keep the two in step
        /// when a member is added or moved.
        /// </summary>
        [XmlElement(Order = 0)]
        public string XAddr
        {
            get { return this.xAddrField; }
            set { this.xAddrField = value; }
        }

        [XmlElement(Order = 1)]
        public NetworkCapabilities Network
        {
            get { return this.networkField; }
            set { this.networkField = value; }
        }

        [XmlElement(Order = 2)]
        public SystemCapabilities System
        {
            get { return this.systemField; }
            set { this.systemField = value; }
        }

        [XmlElement(Order = 3)]
        public IOCapabilities IO
        {
            get { return this.iOField; }
            set { this.iOField = value; }
        }

        [XmlElement(Order = 4)]
        public SecurityCapabilities Security
        {
            get { return this.securityField; }
            set { this.securityField = value; }
        }

        [XmlElement(Order = 5)]
        public DeviceCapabilitiesExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "DeviceCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Only the captured extra attributes are written, because this type declares no attributes
        /// of its own.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "XAddr", this.xAddrField);
            // Each child object is written with its element name and its schema type name, both in
            // the schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Network", this.networkField, "http://www.onvif.org/ver10/schema", "NetworkCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "System", this.systemField, "http://www.onvif.org/ver10/schema", "SystemCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "IO", this.iOField, "http://www.onvif.org/ver10/schema", "IOCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Security", this.securityField, "http://www.onvif.org/ver10/schema", "SecurityCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "DeviceCapabilitiesExtension");
        }

        /// <summary>
        /// Each known element is accepted only in the schema namespace. Otherwise break leads to
        /// return false, the same result as an unknown element.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "XAddr":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.xAddrField = reader.ReadElementText();
                    return true;
                case "Network":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementObject takes a factory so each known child gets a new instance of
                    // its own type. If an element such as Network appears twice, the later object
                    // replaces the earlier one.
                    this.networkField = reader.ReadElementObject(() => new NetworkCapabilities());
                    return true;
                case "System":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.systemField = reader.ReadElementObject(() => new SystemCapabilities());
                    return true;
                case "IO":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.iOField = reader.ReadElementObject(() => new IOCapabilities());
                    return true;
                case "Security":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.securityField = reader.ReadElementObject(() => new SecurityCapabilities());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new DeviceCapabilitiesExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // AnyAttr is the only array this class fills with Append, so it is the only one
            // trimmed.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
