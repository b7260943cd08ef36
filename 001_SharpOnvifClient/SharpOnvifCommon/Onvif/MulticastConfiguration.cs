/*
 * Maps the MulticastConfiguration schema type (an address, port, TTL and auto-start flag) onto an
 * XmlContract subclass that writes through IXmlWriter and reads through IXmlReader callbacks.
 * MulticastAudioDecoderConfiguration uses this class for its Multicast element. Writing emits the
 * named elements in Order sequence, then the unknown elements. Reading matches each child by local
 * name and namespace, converts text to int or bool, and sends anything else to Any. After reading,
 * EndXmlRead calls Trim on the two catch-all arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MulticastConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MulticastConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MulticastConfiguration : XmlContract
    {
        /// <summary>
        /// Address is a nested OnvifIPAddress object that is written under the schema type name
        /// IPAddress.
        /// </summary>
        private OnvifIPAddress addressField;
        /// <summary>
        /// The three value fields have no Specified flags, so they are serialized every time.
        /// </summary>
        private int portField;
        private int tTLField;
        private bool autoStartField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public OnvifIPAddress Address
        {
            get { return this.addressField; }
            set { this.addressField = value; }
        }

        [XmlElement(Order = 1)]
        public int Port
        {
            get { return this.portField; }
            set { this.portField = value; }
        }

        [XmlElement(Order = 2)]
        public int TTL
        {
            get { return this.tTLField; }
            set { this.tTLField = value; }
        }

        [XmlElement(Order = 3)]
        public bool AutoStart
        {
            get { return this.autoStartField; }
            set { this.autoStartField = value; }
        }

        [XmlAnyElement(Order = 4)]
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

        protected override string XmlTypeName => "MulticastConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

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
            // The element type passed here is the schema name IPAddress, while the C# class is
            // OnvifIPAddress.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Address", this.addressField, "http://www.onvif.org/ver10/schema", "IPAddress");
            // Port, TTL and AutoStart are written on every call, so an unset object writes 0, 0
            // and false instead of omitting them.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Port", writer.ToXml(this.portField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TTL", writer.ToXml(this.tTLField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AutoStart", writer.ToXml(this.autoStartField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Address":
                    // An element with a matching local name but another namespace breaks out of
                    // the switch and lands in Any.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.addressField = reader.ReadElementObject(() => new OnvifIPAddress());
                    return true;
                case "Port":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The text is converted with reader.ToInt32 and no range check happens here,
                    // so a port above 65535 or a negative TTL is stored as given.
                    this.portField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "TTL":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tTLField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "AutoStart":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Repeated elements overwrite the field, so the last AutoStart read wins, as
                    // with Port and TTL.
                    this.autoStartField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            // Every unmatched element is kept, so the method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
