/*
 * Extends zero-configuration data with extra per-interface entries (Additional, each a full
 * NetworkZeroConfiguration), a further Extension level and arbitrary elements in Any. Writing puts
 * the Any elements first, then each Additional entry, then Extension, following the Order values
 * on the properties. Reading routes Additional and Extension in the ONVIF namespace to typed
 * objects and sends every other child to Any, so this method never reports an element as
 * unhandled.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkZeroConfigurationExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkZeroConfigurationExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkZeroConfigurationExtension : XmlContract
    {
        private NetworkZeroConfiguration[] additionalField;
        private NetworkZeroConfigurationExtension2 extensionField;
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement("Additional", Order = 1)]
        public NetworkZeroConfiguration[] Additional
        {
            get { return this.additionalField; }
            set { this.additionalField = value; }
        }

        [XmlElement(Order = 2)]
        public NetworkZeroConfigurationExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "NetworkZeroConfigurationExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
            // Each array item is written as its own Additional element of type
            // NetworkZeroConfiguration, so that type's own write runs once per entry.
            if (this.additionalField != null)
            {
                foreach (NetworkZeroConfiguration item in this.additionalField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Additional", item, "http://www.onvif.org/ver10/schema", "NetworkZeroConfiguration");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "NetworkZeroConfigurationExtension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Additional":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.additionalField, reader.ReadElementObject(() => new NetworkZeroConfiguration()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new NetworkZeroConfigurationExtension2());
                    return true;
            }
            // Fallback for every child not matched above, including an Additional or Extension
            // from a foreign namespace. Such elements are kept as raw XML in anyField instead of
            // being parsed.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays that Append filled during the read are passed to Trim here, after the
            // last child.
            reader.Trim(ref this.additionalField);
            reader.Trim(ref this.anyField);
        }
    }
}
