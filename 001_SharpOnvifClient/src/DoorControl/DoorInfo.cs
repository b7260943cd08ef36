/*
 * Extends DoorInfoBase with a Capabilities child element plus its own extension elements and
 * attributes. Each override calls the base version first. Writes put the base attributes and
 * content ahead of this type's own. Reads give the base a chance to claim an attribute or element,
 * falling back to this type's handling only when the base returns false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// DoorInfo in http://www.onvif.org/ver10/doorcontrol/wsdl.
    /// </summary>
    [XmlType("DoorInfo", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class DoorInfo : DoorInfoBase
    {
        /// <summary>
        /// Written through WriteElement with the DoorCapabilities type name, and read by
        /// ReadElementObject, which is given a factory that creates a new DoorCapabilities.
        /// </summary>
        private DoorCapabilities capabilitiesField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public DoorCapabilities Capabilities
        {
            get { return this.capabilitiesField; }
            set { this.capabilitiesField = value; }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "DoorInfo";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/doorcontrol/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // The base must claim its own attributes first; if this fallback ran first, base
            // attributes would land in anyAttrField, because this method always returns true.
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            base.WriteXmlContent(writer);
            writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorCapabilities");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "Capabilities":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl")
                    {
                        break;
                    }
                    this.capabilitiesField = reader.ReadElementObject(() => new DoorCapabilities());
                    return true;
            }
            // Elements the base did not claim, other than a Capabilities element in the door
            // control namespace, become extension content.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Base trimming runs before this type trims its own two arrays.
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
