/*
 * Maps the NetworkCapabilitiesExtension schema type, in which open content comes first, followed
 * by an optional Dot11Configuration bool and a nested NetworkCapabilitiesExtension2. Writing
 * follows that order: the stored Any elements, then Dot11Configuration only if its Specified flag
 * is set, then Extension. Reading matches the two named children by local name and namespace.
 * Anything else is appended to Any, wherever it appears in the input. This class handles no
 * attributes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkCapabilitiesExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkCapabilitiesExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkCapabilitiesExtension : XmlContract
    {
        private bool dot11ConfigurationField;
        private bool dot11ConfigurationFieldSpecified;
        private NetworkCapabilitiesExtension2 extensionField;
        private XmlElement[] anyField;

        /// <summary>
        /// Any has Order 0, so unknown elements come before the named ones in the declared
        /// sequence.
        /// </summary>
        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public bool Dot11Configuration
        {
            get { return this.dot11ConfigurationField; }
            set { this.dot11ConfigurationField = value; }
        }

        [XmlIgnore]
        public bool Dot11ConfigurationSpecified
        {
            get { return this.dot11ConfigurationFieldSpecified; }
            set { this.dot11ConfigurationFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public NetworkCapabilitiesExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "NetworkCapabilitiesExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Unknown elements are written before Dot11Configuration, so moving this call would
            // change the order of the output.
            writer.WriteAny(this.anyField);
            if (this.dot11ConfigurationFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Dot11Configuration", writer.ToXml(this.dot11ConfigurationField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "NetworkCapabilitiesExtension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Dot11Configuration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dot11ConfigurationField = reader.ToBoolean(reader.ReadElementText());
                    // Setting the flag makes a value read from XML be written back out.
                    this.dot11ConfigurationFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new NetworkCapabilitiesExtension2());
                    return true;
            }
            // Unmatched elements, including named ones from another namespace, are stored in Any,
            // so true is always returned. On writing they come first, even if they were read after
            // the named elements.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim runs on the element array that Append grew.
            reader.Trim(ref this.anyField);
        }
    }
}
