/*
 * Holds eight global radiometry parameter values as floats and maps them to and from XML in the
 * thermal namespace. The first three values are always written. The other five each pair with a
 * Specified flag: WriteXmlContent emits a value only when its flag is true, and ReadXmlElement
 * sets the flag whenever it reads that element. Setting an optional value therefore changes
 * nothing in the output until its flag is also set to true. Unrecognised child elements and all
 * attributes are collected into Any and AnyAttr on reading and written back, so they survive a
 * round trip.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Thermal
{
    /// <summary>
    /// RadiometryGlobalParameters in http://www.onvif.org/ver10/thermal/wsdl.
    /// </summary>
    [XmlType("RadiometryGlobalParameters", Namespace = "http://www.onvif.org/ver10/thermal/wsdl")]
    public class RadiometryGlobalParameters : XmlContract
    {
        /// <summary>
        /// The three required values have no Specified flag, so a field that was never set is still
        /// written, with the value 0.
        /// </summary>
        private float reflectedAmbientTemperatureField;
        private float emissivityField;
        private float distanceToObjectField;
        private float relativeHumidityField;
        /// <summary>
        /// True when RelativeHumidity should be written. It is set by reading the element or by the
        /// caller, and nothing in this class ever sets it back to false.
        /// </summary>
        private bool relativeHumidityFieldSpecified;
        private float atmosphericTemperatureField;
        /// <summary>
        /// The remaining Specified fields follow the same rule for their own values.
        /// </summary>
        private bool atmosphericTemperatureFieldSpecified;
        private float atmosphericTransmittanceField;
        private bool atmosphericTransmittanceFieldSpecified;
        private float extOpticsTemperatureField;
        private bool extOpticsTemperatureFieldSpecified;
        private float extOpticsTransmittanceField;
        private bool extOpticsTransmittanceFieldSpecified;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public float ReflectedAmbientTemperature
        {
            get { return this.reflectedAmbientTemperatureField; }
            set { this.reflectedAmbientTemperatureField = value; }
        }

        [XmlElement(Order = 1)]
        public float Emissivity
        {
            get { return this.emissivityField; }
            set { this.emissivityField = value; }
        }

        [XmlElement(Order = 2)]
        public float DistanceToObject
        {
            get { return this.distanceToObjectField; }
            set { this.distanceToObjectField = value; }
        }

        /// <summary>
        /// Optional: this value reaches the XML only while RelativeHumiditySpecified is true.
        /// </summary>
        [XmlElement(Order = 3)]
        public float RelativeHumidity
        {
            get { return this.relativeHumidityField; }
            set { this.relativeHumidityField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer still treats a property
        /// named after a member plus Specified as the switch that decides whether that member is
        /// emitted.
        /// </summary>
        [XmlIgnore]
        public bool RelativeHumiditySpecified
        {
            get { return this.relativeHumidityFieldSpecified; }
            set { this.relativeHumidityFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public float AtmosphericTemperature
        {
            get { return this.atmosphericTemperatureField; }
            set { this.atmosphericTemperatureField = value; }
        }

        [XmlIgnore]
        public bool AtmosphericTemperatureSpecified
        {
            get { return this.atmosphericTemperatureFieldSpecified; }
            set { this.atmosphericTemperatureFieldSpecified = value; }
        }

        [XmlElement(Order = 5)]
        public float AtmosphericTransmittance
        {
            get { return this.atmosphericTransmittanceField; }
            set { this.atmosphericTransmittanceField = value; }
        }

        [XmlIgnore]
        public bool AtmosphericTransmittanceSpecified
        {
            get { return this.atmosphericTransmittanceFieldSpecified; }
            set { this.atmosphericTransmittanceFieldSpecified = value; }
        }

        [XmlElement(Order = 6)]
        public float ExtOpticsTemperature
        {
            get { return this.extOpticsTemperatureField; }
            set { this.extOpticsTemperatureField = value; }
        }

        [XmlIgnore]
        public bool ExtOpticsTemperatureSpecified
        {
            get { return this.extOpticsTemperatureFieldSpecified; }
            set { this.extOpticsTemperatureFieldSpecified = value; }
        }

        [XmlElement(Order = 7)]
        public float ExtOpticsTransmittance
        {
            get { return this.extOpticsTransmittanceField; }
            set { this.extOpticsTransmittanceField = value; }
        }

        [XmlIgnore]
        public bool ExtOpticsTransmittanceSpecified
        {
            get { return this.extOpticsTransmittanceFieldSpecified; }
            set { this.extOpticsTransmittanceFieldSpecified = value; }
        }

        /// <summary>
        /// Order 8 places the catch-all elements after all eight values, matching where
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
        /// The name and namespace returned to the XmlContract base must stay equal to the XmlType
        /// attribute above.
        /// </summary>
        protected override string XmlTypeName => "RadiometryGlobalParameters";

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
        /// Writes the values in schema order. Example: if RelativeHumidity is 45 but
        /// RelativeHumiditySpecified is false, and the other four flags are also false, the output
        /// holds only ReflectedAmbientTemperature, Emissivity and DistanceToObject, followed by
        /// Any.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Each float is turned into text by writer.ToXml and written as element text, with no
            // condition for the three required values.
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "ReflectedAmbientTemperature", writer.ToXml(this.reflectedAmbientTemperatureField));
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "Emissivity", writer.ToXml(this.emissivityField));
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "DistanceToObject", writer.ToXml(this.distanceToObjectField));
            // Skipping the element when its flag is false is what makes these values optional.
            // Without the check, the field's current value would always be written, which is 0 if
            // it was never set.
            if (this.relativeHumidityFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "RelativeHumidity", writer.ToXml(this.relativeHumidityField));
            }
            if (this.atmosphericTemperatureFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "AtmosphericTemperature", writer.ToXml(this.atmosphericTemperatureField));
            }
            if (this.atmosphericTransmittanceFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "AtmosphericTransmittance", writer.ToXml(this.atmosphericTransmittanceField));
            }
            if (this.extOpticsTemperatureFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "ExtOpticsTemperature", writer.ToXml(this.extOpticsTemperatureField));
            }
            if (this.extOpticsTransmittanceFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "ExtOpticsTransmittance", writer.ToXml(this.extOpticsTransmittanceField));
            }
            // Captured unknown elements are written last, after every named value.
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Matches on the local name and then checks the namespace. A known name in another
        /// namespace breaks out of the switch and is kept in Any, so its flag stays unchanged.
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
                    // The element text is converted with reader.ToSingle. If the element appears
                    // twice, the later value overwrites the earlier one.
                    this.reflectedAmbientTemperatureField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "Emissivity":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.emissivityField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "DistanceToObject":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.distanceToObjectField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "RelativeHumidity":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.relativeHumidityField = reader.ToSingle(reader.ReadElementText());
                    // Setting the flag here means a value that was read is written again when this
                    // object is serialised. If the element is absent, the flag keeps whatever it
                    // held before.
                    this.relativeHumidityFieldSpecified = true;
                    return true;
                case "AtmosphericTemperature":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.atmosphericTemperatureField = reader.ToSingle(reader.ReadElementText());
                    this.atmosphericTemperatureFieldSpecified = true;
                    return true;
                case "AtmosphericTransmittance":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.atmosphericTransmittanceField = reader.ToSingle(reader.ReadElementText());
                    this.atmosphericTransmittanceFieldSpecified = true;
                    return true;
                case "ExtOpticsTemperature":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.extOpticsTemperatureField = reader.ToSingle(reader.ReadElementText());
                    this.extOpticsTemperatureFieldSpecified = true;
                    return true;
                case "ExtOpticsTransmittance":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.extOpticsTransmittanceField = reader.ToSingle(reader.ReadElementText());
                    this.extOpticsTransmittanceFieldSpecified = true;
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
