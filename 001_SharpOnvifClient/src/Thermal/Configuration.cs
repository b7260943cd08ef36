/*
 * Maps the thermal service's Configuration element to and from XML through the XmlContract
 * overrides. Four typed child elements are written in the fixed order ColorPalette, Polarity,
 * NUCTable, Cooler, matching their Order values, and preserved extension elements follow them. On
 * reading, children are matched by local name and the thermal namespace. The three complex
 * children are built through ReadElementObject with a factory, Polarity goes through EnumXml, and
 * anything else falls into Any. The element has no typed attributes, so every attribute goes to
 * AnyAttr.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Thermal
{
    /// <summary>
    /// Configuration in http://www.onvif.org/ver10/thermal/wsdl.
    /// </summary>
    [XmlType("Configuration", Namespace = "http://www.onvif.org/ver10/thermal/wsdl")]
    public class Configuration : XmlContract
    {
        private ColorPalette colorPaletteField;
        /// <summary>
        /// Polarity is an enum, not a reference, so it has no null state and no Specified flag;
        /// WriteXmlContent writes it on every call.
        /// </summary>
        private Polarity polarityField;
        private NUCTable nUCTableField;
        private Cooler coolerField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public ColorPalette ColorPalette
        {
            get { return this.colorPaletteField; }
            set { this.colorPaletteField = value; }
        }

        [XmlElement(Order = 1)]
        public Polarity Polarity
        {
            get { return this.polarityField; }
            set { this.polarityField = value; }
        }

        [XmlElement(Order = 2)]
        public NUCTable NUCTable
        {
            get { return this.nUCTableField; }
            set { this.nUCTableField = value; }
        }

        [XmlElement(Order = 3)]
        public Cooler Cooler
        {
            get { return this.coolerField; }
            set { this.coolerField = value; }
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

        protected override string XmlTypeName => "Configuration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/thermal/wsdl";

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
            // These writes follow Order 0 to 4 above; changing their sequence changes the element
            // order on output.
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "ColorPalette", this.colorPaletteField, "http://www.onvif.org/ver10/thermal/wsdl", "ColorPalette");
            // Polarity is turned into text with EnumXml rather than writer.ToXml, the reverse of
            // the ParsePolarity call used when reading.
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "Polarity", EnumXml.ToXml(this.polarityField));
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "NUCTable", this.nUCTableField, "http://www.onvif.org/ver10/thermal/wsdl", "NUCTable");
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "Cooler", this.coolerField, "http://www.onvif.org/ver10/thermal/wsdl", "Cooler");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ColorPalette":
                    // A ColorPalette element from a different namespace breaks out of the switch
                    // and is kept in Any instead of being parsed.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    // The lambda gives ReadElementObject the new instance to use. The result
                    // replaces any earlier ColorPalette, so a repeated element keeps only the last
                    // one.
                    this.colorPaletteField = reader.ReadElementObject(() => new ColorPalette());
                    return true;
                case "Polarity":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    // The element text is read and mapped through EnumXml.ParsePolarity.
                    this.polarityField = EnumXml.ParsePolarity(reader.ReadElementText());
                    return true;
                case "NUCTable":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.nUCTableField = reader.ReadElementObject(() => new NUCTable());
                    return true;
                case "Cooler":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.coolerField = reader.ReadElementObject(() => new Cooler());
                    return true;
            }
            // Unknown names and elements with a matching name in the wrong namespace both end
            // here, and the method returns true in every case.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // This runs after the element is read. Both arrays go by ref, so Trim may replace the
            // arrays the Append calls grew.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
