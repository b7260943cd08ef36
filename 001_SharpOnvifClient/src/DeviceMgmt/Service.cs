using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;
using System.Linq;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// One entry in a device's service list, giving the service namespace, its address, optional
    /// capabilities and its version. Unknown elements and attributes are kept so they survive a
    /// round trip.
    /// </summary>
    [XmlType(Namespace="http://www.onvif.org/ver10/device/wsdl")]
    public class Service: SharpOnvifCommon.Xml.XmlContract
    {
        private string namespaceField;

        private string xAddrField;

        /// <summary>
        /// Capabilities are kept as a raw XmlElement because their schema depends on which service
        /// the entry describes.
        /// </summary>
        private System.Xml.XmlElement capabilitiesField;

        private SharpOnvifCommon.Onvif.OnvifVersion versionField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;
        
        [XmlElement(DataType="anyURI", Order=0)]
        public string Namespace {
            get {
                return this.namespaceField;
            }
            set {
                this.namespaceField = value;
            }
        }

        [XmlElement(DataType="anyURI", Order=1)]
        public string XAddr {
            get {
                return this.xAddrField;
            }
            set {
                this.xAddrField = value;
            }
        }

        [XmlElement(Order=2)]
        public System.Xml.XmlElement Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }

        [XmlElement(Order=3)]
        public SharpOnvifCommon.Onvif.OnvifVersion Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        /// <summary>
        /// Extension elements that follow the four known children. They are written after Version
        /// so the element order matches the Order values.
        /// </summary>
        [XmlAnyElement(Order=4)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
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
        /// The type name used when serializing this contract.
        /// </summary>
        protected override string XmlTypeName
        {
            get
            {
                return "Service";
            }
        }
        
        /// <summary>
        /// The XML namespace used when serializing this contract.
        /// </summary>
        protected override string XmlTypeNamespace
        {
            get
            {
                return "http://www.onvif.org/ver10/device/wsdl";
            }
        }
        
        /// <summary>
        /// Write attributes of this contract as XML using the specified writer.
        /// </summary>
        /// <param name="writer">An XML writer.</param>  
        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Write child XML nodes of this contract using the specified XML writer.
        /// </summary>
        /// <param name="writer">An XML writer.</param>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The order of these writes follows Order 0 to 4. Changing the order changes the
            // element sequence sent on the wire.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Namespace", this.namespaceField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "XAddr", this.xAddrField);
            // Capabilities is optional. When it is null no wrapper element is written, while a
            // non-null value is wrapped in a device-namespace Capabilities element.
            if (this.capabilitiesField != null)
            {
                writer.WriteStartElement("http://www.onvif.org/ver10/device/wsdl", "Capabilities");
                writer.WriteAnyElement(this.capabilitiesField);
                writer.WriteEndElement();
            }
            // Version is written with the schema namespace and the OnvifVersion type name, unlike
            // the device-namespace element name around it.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Version", this.versionField, "http://www.onvif.org/ver10/schema", "OnvifVersion");
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Read an attribute of this contract as XML using the specified xml reader.
        /// </summary>
        /// <param name="reader">An XML reader.</param>
        /// <returns>true if the reader attribute was recognized; otherwise, false.</returns>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Service has no named attributes, so every attribute goes into AnyAttr.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        /// <summary>
        /// Read child XML nodes of this contract using the specified xml reader.
        /// </summary>
        /// <param name="reader">An XML reader.</param>
        /// <returns>true if the reader node was recognized; otherwise, false.</returns>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // A known local name in a foreign namespace breaks out of the switch and is kept in
            // Any, rather than overwriting a named member.
            switch (reader.LocalName)
            {
                case "Namespace":
                    if ((reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")) {
                         break; }
                    this.namespaceField = reader.ReadElementText();
                    return true;
                case "XAddr":
                    if ((reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")) {
                         break; }
                    this.xAddrField = reader.ReadElementText();
                    return true;
                case "Capabilities":
                    if ((reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")) {
                         break; }
                    // Reads the contents inside the Capabilities wrapper, the mirror of the
                    // wrapper that WriteXmlContent adds.
                    this.capabilitiesField = reader.ReadWrappedElement();
                    return true;
                case "Version":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")) {
                        // The factory supplies a fresh OnvifVersion for the reader to fill, so no
                        // instance is shared between entries.
                        this.versionField = reader.ReadElementObject(delegate { return new SharpOnvifCommon.Onvif.OnvifVersion(); });
                        return true;
                    }
                    break;
            }
            // Every unmatched element is kept in Any. This method always returns true, so no child
            // is rejected.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        
        /// <summary>
        /// Finish reading XML for this contract and any nested members using the specified reader.
        /// </summary>
        /// <param name="reader">An XML reader.</param>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Both catch-all arrays are settled once, after all children and attributes have been
            // read.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
