/*
 * Maps the thermal service's NUCTable element to and from XML. The table's token, LowTemperature
 * and HighTemperature are attributes; the last two are optional floats paired with Specified
 * flags. Name is the one typed child element. Reading sets each flag when its attribute is parsed,
 * and writing emits the attribute only when its flag is set. token and Name are passed to the
 * writer every time. Unrecognised attributes and elements are kept in AnyAttr and Any and written
 * after the typed data.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Thermal
{
    /// <summary>
    /// NUCTable in http://www.onvif.org/ver10/thermal/wsdl.
    /// </summary>
    [XmlType("NUCTable", Namespace = "http://www.onvif.org/ver10/thermal/wsdl")]
    public class NUCTable : XmlContract
    {
        private string nameField;
        private XmlElement[] anyField;
        /// <summary>
        /// The field is named token in lower case, matching the attribute name exactly.
        /// </summary>
        private string tokenField;
        private float lowTemperatureField;
        /// <summary>
        /// Each temperature has its own flag, so one bound can be written without the other.
        /// </summary>
        private bool lowTemperatureFieldSpecified;
        private float highTemperatureField;
        private bool highTemperatureFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("token")]
        public string token
        {
            get { return this.tokenField; }
            set { this.tokenField = value; }
        }

        [XmlAttribute("LowTemperature")]
        public float LowTemperature
        {
            get { return this.lowTemperatureField; }
            set { this.lowTemperatureField = value; }
        }

        [XmlIgnore]
        public bool LowTemperatureSpecified
        {
            get { return this.lowTemperatureFieldSpecified; }
            set { this.lowTemperatureFieldSpecified = value; }
        }

        [XmlAttribute("HighTemperature")]
        public float HighTemperature
        {
            get { return this.highTemperatureField; }
            set { this.highTemperatureField = value; }
        }

        [XmlIgnore]
        public bool HighTemperatureSpecified
        {
            get { return this.highTemperatureFieldSpecified; }
            set { this.highTemperatureFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "NUCTable";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/thermal/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // token is written with no flag check and no conversion.
            writer.WriteAttributeString(null, "token", this.tokenField);
            if (this.lowTemperatureFieldSpecified)
            {
                writer.WriteAttributeString(null, "LowTemperature", writer.ToXml(this.lowTemperatureField));
            }
            if (this.highTemperatureFieldSpecified)
            {
                writer.WriteAttributeString(null, "HighTemperature", writer.ToXml(this.highTemperatureField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes without a namespace can be the typed ones; a namespaced token
            // attribute lands in AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "token":
                        this.tokenField = reader.AttributeValue;
                        return true;
                    case "LowTemperature":
                        // The value is parsed as a float with reader.ToSingle. The flag set next
                        // makes WriteXmlAttributes emit the attribute again.
                        this.lowTemperatureField = reader.ToSingle(reader.AttributeValue);
                        this.lowTemperatureFieldSpecified = true;
                        return true;
                    case "HighTemperature":
                        this.highTemperatureField = reader.ToSingle(reader.AttributeValue);
                        this.highTemperatureFieldSpecified = true;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Name is written each time, with Any after it to match Order values 0 and 1.
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "Name", this.nameField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Name":
                    // A Name element in another namespace skips this case and is kept in Any.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    // The raw element text is stored; a repeated Name element overwrites the
                    // earlier one.
                    this.nameField = reader.ReadElementText();
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // After reading, both arrays go to Trim by ref, so it may replace what Append built.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
