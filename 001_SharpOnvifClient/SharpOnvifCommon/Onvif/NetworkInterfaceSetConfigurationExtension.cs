/*
 * Holds the ONVIF extension block of a network interface change request: any number of Dot3 and
 * Dot11 configurations, a nested second extension, and a catch-all list of other elements. Reading
 * sends known, schema-namespaced children to their fields and passes each Dot3 or Dot11 item to
 * Append. Every other element goes to Any, so ReadXmlElement never returns false. EndXmlRead trims
 * the three arrays filled through Append once reading is over.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkInterfaceSetConfigurationExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkInterfaceSetConfigurationExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkInterfaceSetConfigurationExtension : XmlContract
    {
        /// <summary>
        /// Both arrays start null, and Append is called once for each matching element read.
        /// </summary>
        private Dot3Configuration[] dot3Field;
        private Dot11Configuration[] dot11Field;
        private NetworkInterfaceSetConfigurationExtension2 extensionField;
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement("Dot3", Order = 1)]
        public Dot3Configuration[] Dot3
        {
            get { return this.dot3Field; }
            set { this.dot3Field = value; }
        }

        [XmlElement("Dot11", Order = 2)]
        public Dot11Configuration[] Dot11
        {
            get { return this.dot11Field; }
            set { this.dot11Field = value; }
        }

        [XmlElement(Order = 3)]
        public NetworkInterfaceSetConfigurationExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "NetworkInterfaceSetConfigurationExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Any is written first, per its Order 0, so unknown elements that followed Dot3 or
            // Dot11 in the input come back before them. For example, input of Dot3, Foo (foreign)
            // is written as Foo, Dot3.
            writer.WriteAny(this.anyField);
            // Null arrays are skipped. Otherwise one element is written per item, in array order.
            if (this.dot3Field != null)
            {
                foreach (Dot3Configuration item in this.dot3Field)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Dot3", item, "http://www.onvif.org/ver10/schema", "Dot3Configuration");
                }
            }
            if (this.dot11Field != null)
            {
                foreach (Dot11Configuration item in this.dot11Field)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Dot11", item, "http://www.onvif.org/ver10/schema", "Dot11Configuration");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "NetworkInterfaceSetConfigurationExtension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Dot3":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.dot3Field, reader.ReadElementObject(() => new Dot3Configuration()));
                    return true;
                case "Dot11":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.dot11Field, reader.ReadElementObject(() => new Dot11Configuration()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new NetworkInterfaceSetConfigurationExtension2());
                    return true;
            }
            // Also catches Dot3, Dot11 or Extension in a foreign namespace, storing them as raw
            // elements in Any instead of typed objects.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Trim comes after all children are read, since Append can be called any number of times
        /// on each array before this point.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.dot3Field);
            reader.Trim(ref this.dot11Field);
            reader.Trim(ref this.anyField);
        }
    }
}
