/*
 * Holds the provisioning usage figures of a video source as five text elements, Pan, Tilt, Zoom,
 * Roll and Focus, followed by extension elements in Any and extension attributes in AnyAttr.
 * WriteXmlContent always emits the five elements in that fixed order. ReadXmlElement matches by
 * name and namespace in whatever order the elements arrive. Elements it does not recognize are
 * appended to Any, and every attribute goes to AnyAttr.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Provisioning
{
    /// <summary>
    /// Usage in http://www.onvif.org/ver10/provisioning/wsdl.
    /// </summary>
    [XmlType("Usage", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl")]
    public class Usage : XmlContract
    {
        /// <summary>
        /// The five values are strings, and nothing here parses or range-checks them.
        /// </summary>
        private string panField;
        private string tiltField;
        private string zoomField;
        private string rollField;
        private string focusField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Pan
        {
            get { return this.panField; }
            set { this.panField = value; }
        }

        [XmlElement(Order = 1)]
        public string Tilt
        {
            get { return this.tiltField; }
            set { this.tiltField = value; }
        }

        [XmlElement(Order = 2)]
        public string Zoom
        {
            get { return this.zoomField; }
            set { this.zoomField = value; }
        }

        [XmlElement(Order = 3)]
        public string Roll
        {
            get { return this.rollField; }
            set { this.rollField = value; }
        }

        [XmlElement(Order = 4)]
        public string Focus
        {
            get { return this.focusField; }
            set { this.focusField = value; }
        }

        [XmlAnyElement(Order = 5)]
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

        protected override string XmlTypeName => "Usage";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/provisioning/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The type has no named attributes, so only the collected extension attributes are
            // written.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Each attribute, whatever its name or namespace, is appended to AnyAttr.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Output order is Pan, Tilt, Zoom, Roll, Focus, then Any, following the XmlElement
            // Order values of 0 to 5.
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Pan", this.panField);
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Tilt", this.tiltField);
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Zoom", this.zoomField);
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Roll", this.rollField);
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Focus", this.focusField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The switch accepts the named elements in any order, even though they are written in
            // a fixed order.
            switch (reader.LocalName)
            {
                case "Pan":
                    // A Pan element outside the provisioning namespace breaks out of the switch
                    // and ends up in Any instead of panField.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/provisioning/wsdl")
                    {
                        break;
                    }
                    // A repeated Pan element overwrites the earlier value instead of being kept.
                    this.panField = reader.ReadElementText();
                    return true;
                case "Tilt":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/provisioning/wsdl")
                    {
                        break;
                    }
                    this.tiltField = reader.ReadElementText();
                    return true;
                case "Zoom":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/provisioning/wsdl")
                    {
                        break;
                    }
                    this.zoomField = reader.ReadElementText();
                    return true;
                case "Roll":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/provisioning/wsdl")
                    {
                        break;
                    }
                    this.rollField = reader.ReadElementText();
                    return true;
                case "Focus":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/provisioning/wsdl")
                    {
                        break;
                    }
                    this.focusField = reader.ReadElementText();
                    return true;
            }
            // This line is reached for unknown names and for known names in a foreign namespace,
            // so every element is reported as handled.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim receives each extension array by ref after reading, so it may replace either
            // array.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
