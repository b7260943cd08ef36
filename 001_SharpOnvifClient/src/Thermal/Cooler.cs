/*
 * Maps the thermal service's Cooler element to and from XML. Enabled is a boolean element written
 * on every call. RunTime is an optional float element written only when RunTimeSpecified is true,
 * and reading RunTime sets that flag. All attributes are kept in AnyAttr and unmatched child
 * elements in Any, and both are written back after the typed data.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Thermal
{
    /// <summary>
    /// Cooler in http://www.onvif.org/ver10/thermal/wsdl.
    /// </summary>
    [XmlType("Cooler", Namespace = "http://www.onvif.org/ver10/thermal/wsdl")]
    public class Cooler : XmlContract
    {
        private bool enabledField;
        private float runTimeField;
        /// <summary>
        /// This flag is set when RunTime is read. Code that assigns RunTime must set it as well, or
        /// RunTime is dropped on write.
        /// </summary>
        private bool runTimeFieldSpecified;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool Enabled
        {
            get { return this.enabledField; }
            set { this.enabledField = value; }
        }

        [XmlElement(Order = 1)]
        public float RunTime
        {
            get { return this.runTimeField; }
            set { this.runTimeField = value; }
        }

        [XmlIgnore]
        public bool RunTimeSpecified
        {
            get { return this.runTimeFieldSpecified; }
            set { this.runTimeFieldSpecified = value; }
        }

        [XmlAnyElement(Order = 2)]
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

        protected override string XmlTypeName => "Cooler";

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
            // Enabled has no flag, so a cooler that was never read still writes the bool default,
            // false.
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "Enabled", writer.ToXml(this.enabledField));
            if (this.runTimeFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "RunTime", writer.ToXml(this.runTimeField));
            }
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Enabled":
                    // Element names match only in the thermal namespace; an Enabled element from
                    // elsewhere goes to Any.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    this.enabledField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "RunTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/thermal/wsdl")
                    {
                        break;
                    }
                    // RunTime is parsed with reader.ToSingle, the counterpart of the writer.ToXml
                    // call used for it on output.
                    this.runTimeField = reader.ToSingle(reader.ReadElementText());
                    this.runTimeFieldSpecified = true;
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // This runs once reading ends. Trim gets both overflow arrays by ref and may replace
            // them.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
