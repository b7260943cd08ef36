/*
 * Describes what a metadata stream may carry: three boolean child elements for PTZ, analytics and
 * notifications, a PtzSpaces attribute holding a list of strings, and open-content arrays for
 * extra elements and attributes. The write hooks emit the attributes, then the three booleans in
 * fixed order, then any captured extra elements. The read hooks match known names in the schema
 * namespace and send everything else into Any or AnyAttr, which EndXmlRead passes to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MetadataAttributes in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MetadataAttributes", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MetadataAttributes : XmlContract
    {
        /// <summary>
        /// These booleans have no Specified companion, so each is always written, as false when
        /// never set.
        /// </summary>
        private bool canContainPTZField;
        private bool canContainAnalyticsField;
        private bool canContainNotificationsField;
        private XmlElement[] anyField;
        private string[] ptzSpacesField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool CanContainPTZ
        {
            get { return this.canContainPTZField; }
            set { this.canContainPTZField = value; }
        }

        [XmlElement(Order = 1)]
        public bool CanContainAnalytics
        {
            get { return this.canContainAnalyticsField; }
            set { this.canContainAnalyticsField = value; }
        }

        [XmlElement(Order = 2)]
        public bool CanContainNotifications
        {
            get { return this.canContainNotificationsField; }
            set { this.canContainNotificationsField = value; }
        }

        [XmlAnyElement(Order = 3)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("PtzSpaces")]
        public string[] PtzSpaces
        {
            get { return this.ptzSpacesField; }
            set { this.ptzSpacesField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "MetadataAttributes";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // JoinList carries the whole array in one attribute value; SplitList turns it back
            // into an array on read.
            writer.WriteAttributeString(null, "PtzSpaces", writer.JoinList(this.ptzSpacesField));
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attribute names are matched; a namespaced PtzSpaces is stored in
            // AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "PtzSpaces":
                        // A repeated PtzSpaces attribute replaces the earlier list rather than
                        // adding to it.
                        this.ptzSpacesField = reader.SplitList(reader.AttributeValue);
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written in the Order 0 to 3 sequence, with the captured extra elements always last.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "CanContainPTZ", writer.ToXml(this.canContainPTZField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "CanContainAnalytics", writer.ToXml(this.canContainAnalyticsField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "CanContainNotifications", writer.ToXml(this.canContainNotificationsField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A known name in a foreign namespace breaks out of the switch and lands in Any with
            // the unknown elements. Every child is therefore consumed and true is always returned.
            switch (reader.LocalName)
            {
                case "CanContainPTZ":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.canContainPTZField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "CanContainAnalytics":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.canContainAnalyticsField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "CanContainNotifications":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.canContainNotificationsField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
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
