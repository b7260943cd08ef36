/*
 * Holds the allowed ranges for eight global radiometry settings, one FloatRange each, and maps
 * them to and from XML in the thermal namespace. The XmlElement Order attributes and the
 * hand-written WriteXmlContent and ReadXmlElement overrides describe the same element sequence, so
 * a change to one must be made in the others too. On reading, each known child element fills its
 * own field, and every other element and every attribute is appended to Any or AnyAttr. On
 * writing, the known fields go out first and then Any, so unrecognised content is carried through
 * a read-then-write round trip. EndXmlRead hands both catch-all arrays to reader.Trim once reading
 * is done.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Thermal
{
    /// <summary>
    /// RadiometryGlobalParameterOptions in http://www.onvif.org/ver10/thermal/wsdl.
    /// </summary>
    [XmlType("RadiometryGlobalParameterOptions", Namespace = "http://www.onvif.org/ver10/thermal/wsdl")]
    public class RadiometryGlobalParameterOptions : XmlContract
    {
        /// <summary>
        /// Each range field stays null until it is set or read; nothing in this class fills in a
        /// default.
        /// </summary>
        private FloatRange reflectedAmbientTemperatureField;
        private FloatRange emissivityField;
        private FloatRange distanceToObjectField;
        private FloatRange relativeHumidityField;
        private FloatRange atmosphericTemperatureField;
        private FloatRange atmosphericTransmittanceField;
        private FloatRange extOpticsTemperatureField;
        private FloatRange extOpticsTransmittanceField;
        /// <summary>
        /// Child elements this class does not recognise, appended one by one while reading and
        /// written back after the eight ranges.
        /// </summary>
        private XmlElement[] anyField;
        /// <summary>
        /// All attributes of the element end up here, because the type declares no named attributes
        /// of its own.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        /// <summary>
        /// Order values 0 to 7 fix the element sequence for XmlSerializer, and WriteXmlContent
        /// writes the elements in that same sequence.
        /// </summary>
        [XmlElement(Order = 0)]
        public FloatRange ReflectedAmbientTemperature
        {
            get { return this.reflectedAmbientTemperatureField; }
            set { this.reflectedAmbientTemperatureField = value; }
        }

        [XmlElement(Order = 1)]
        public FloatRange Emissivity
        {
            get { return this.emissivityField; }
            set { this.emissivityField = value; }
        }

        [XmlElement(Order = 2)]
        public FloatRange DistanceToObject
        {
            get { return this.distanceToObjectField; }
            set { this.distanceToObjectField = value; }
        }

        [XmlElement(Order = 3)]
        public FloatRange RelativeHumidity
        {
            get { return this.relativeHumidityField; }
            set { this.relativeHumidityField = value; }
        }

        [XmlElement(Order = 4)]
        public FloatRange AtmosphericTemperature
        {
            get { return this.atmosphericTemperatureField; }
            set { this.atmosphericTemperatureField = value; }
        }

        [XmlElement(Order = 5)]
        public FloatRange AtmosphericTransmittance
        {
            get { return this.atmosphericTransmittanceField; }
            set { this.atmosphericTransmittanceField = value; }
        }

        [XmlElement(Order = 6)]
        public FloatRange ExtOpticsTemperature
        {
            get { return this.extOpticsTemperatureField; }
            set { this.extOpticsTemperatureField = value; }
        }

        [XmlElement(Order = 7)]
        public FloatRange ExtOpticsTransmittance
        {
            get { return this.extOpticsTransmittanceField; }
            set { this.extOpticsTransmittanceField = value; }
        }

        /// <summary>
        /// Order 8 puts the catch-all elements after every named range, which is also where
        /// WriteXmlContent writes them.
        /// </summary>
        [XmlAnyElement(Order = 8)]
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

        /// <summary>
        /// The name and namespace returned to the XmlContract base repeat the XmlType attribute
        /// above and must stay equal to it.
        /// </summary>
        protected override string XmlTypeName => "RadiometryGlobalParameterOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/thermal/wsdl";

        /// <summary>
        /// There are no named attributes, so only the captured AnyAttr entries are written.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute is appended to anyAttrField, and the method returns true for each one.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// The eight ranges go out in schema order, each as a thermal-namespace element typed as
        /// FloatRange from the common schema namespace, followed by the captured elements.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "ReflectedAmbientTemperature", this.reflectedAmbientTemperatureField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "Emissivity", this.emissivityField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "DistanceToObject", this.distanceToObjectField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "RelativeHumidity", this.relativeHumidityField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "AtmosphericTemperature", this.atmosphericTemperatureField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "AtmosphericTransmittance", this.atmosphericTransmittanceField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "ExtOpticsTemperature", this.extOpticsTemperatureField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "ExtOpticsTransmittance", this.extOpticsTransmittanceField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Matches on the local name first and then checks the namespace. A name that matches but
        /// sits in another namespace breaks out of the switch and is stored in Any like an unknown
        /// element. For example, Emissivity in the thermal namespace sets emissivityField, while
        /// the same local name under any other namespace becomes one more Any entry. Every path
        /// returns true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ReflectedAmbientTemperature":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    // The factory supplies the FloatRange that the element is read into. If the
                    // element appears twice, the later one replaces the earlier value.
                    this.reflectedAmbientTemperatureField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Emissivity":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.emissivityField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "DistanceToObject":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.distanceToObjectField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "RelativeHumidity":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.relativeHumidityField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "AtmosphericTemperature":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.atmosphericTemperatureField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "AtmosphericTransmittance":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.atmosphericTransmittanceField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "ExtOpticsTemperature":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.extOpticsTemperatureField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "ExtOpticsTransmittance":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.extOpticsTransmittanceField = reader.ReadElementObject(() => new FloatRange());
                    return true;
            }
            // Reached for unknown names and for known names in a foreign namespace. Each such
            // element is appended to anyField through a ref, so the field itself may be replaced.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both catch-all arrays are passed to reader.Trim by reference, so each field may be
        /// replaced by the array Trim leaves.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
