/*
 * Maps the LocationEntity schema type to and from XML. It has up to four optional child objects
 * for geographic and local position and orientation, followed by extra elements, plus five
 * attributes. Entity, Token, Fixed, GeoSource and AutoGeo are handled by the attribute overrides;
 * Fixed and AutoGeo are each guarded by a Specified flag that reading sets and writing checks.
 * WriteXmlContent emits the children in the sequence the XmlElement Order values give, then the
 * extra elements. ReadXmlElement dispatches on local name and namespace and routes every unmatched
 * child into Any. There is no array for extra attributes, so unknown attributes are not stored.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// LocationEntity in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("LocationEntity", Namespace = "http://www.onvif.org/ver10/schema")]
    public class LocationEntity : XmlContract
    {
        private GeoLocation geoLocationField;
        private GeoOrientation geoOrientationField;
        private LocalLocation localLocationField;
        private LocalOrientation localOrientationField;
        private string entityField;
        private string tokenField;
        /// <summary>
        /// Fixed is a bool, so its default false cannot mark absence. fixedFieldSpecified carries
        /// that information, and only a true flag lets Fixed be written.
        /// </summary>
        private bool fixedField;
        private bool fixedFieldSpecified;
        private string geoSourceField;
        private bool autoGeoField;
        /// <summary>
        /// Same role for AutoGeo as fixedFieldSpecified has for Fixed: set on read, checked before
        /// writing.
        /// </summary>
        private bool autoGeoFieldSpecified;
        /// <summary>
        /// Collects child elements that match none of the four known children. ReadXmlElement fills
        /// it and WriteXmlContent writes it last.
        /// </summary>
        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public GeoLocation GeoLocation
        {
            get { return this.geoLocationField; }
            set { this.geoLocationField = value; }
        }

        [XmlElement(Order = 1)]
        public GeoOrientation GeoOrientation
        {
            get { return this.geoOrientationField; }
            set { this.geoOrientationField = value; }
        }

        [XmlElement(Order = 2)]
        public LocalLocation LocalLocation
        {
            get { return this.localLocationField; }
            set { this.localLocationField = value; }
        }

        [XmlElement(Order = 3)]
        public LocalOrientation LocalOrientation
        {
            get { return this.localOrientationField; }
            set { this.localOrientationField = value; }
        }

        [XmlAnyElement(Order = 4)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("Entity")]
        public string Entity
        {
            get { return this.entityField; }
            set { this.entityField = value; }
        }

        [XmlAttribute("Token")]
        public string Token
        {
            get { return this.tokenField; }
            set { this.tokenField = value; }
        }

        [XmlAttribute("Fixed")]
        public bool Fixed
        {
            get { return this.fixedField; }
            set { this.fixedField = value; }
        }

        [XmlIgnore]
        public bool FixedSpecified
        {
            get { return this.fixedFieldSpecified; }
            set { this.fixedFieldSpecified = value; }
        }

        [XmlAttribute("GeoSource")]
        public string GeoSource
        {
            get { return this.geoSourceField; }
            set { this.geoSourceField = value; }
        }

        [XmlAttribute("AutoGeo")]
        public bool AutoGeo
        {
            get { return this.autoGeoField; }
            set { this.autoGeoField = value; }
        }

        [XmlIgnore]
        public bool AutoGeoSpecified
        {
            get { return this.autoGeoFieldSpecified; }
            set { this.autoGeoFieldSpecified = value; }
        }

        protected override string XmlTypeName => "LocationEntity";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The three string attributes are handed to the writer on every call, whatever their
            // value. Only the two bool attributes are gated by flags.
            writer.WriteAttributeString(null, "Entity", this.entityField);
            writer.WriteAttributeString(null, "Token", this.tokenField);
            if (this.fixedFieldSpecified)
            {
                writer.WriteAttributeString(null, "Fixed", writer.ToXml(this.fixedField));
            }
            writer.WriteAttributeString(null, "GeoSource", this.geoSourceField);
            if (this.autoGeoFieldSpecified)
            {
                writer.WriteAttributeString(null, "AutoGeo", writer.ToXml(this.autoGeoField));
            }
        }

        /// <summary>
        /// Matches only unqualified attribute names. A value such as Fixed="true" is converted by
        /// reader.ToBoolean and also sets fixedFieldSpecified.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Entity":
                        this.entityField = reader.AttributeValue;
                        return true;
                    case "Token":
                        this.tokenField = reader.AttributeValue;
                        return true;
                    case "Fixed":
                        this.fixedField = reader.ToBoolean(reader.AttributeValue);
                        this.fixedFieldSpecified = true;
                        return true;
                    case "GeoSource":
                        this.geoSourceField = reader.AttributeValue;
                        return true;
                    case "AutoGeo":
                        this.autoGeoField = reader.ToBoolean(reader.AttributeValue);
                        this.autoGeoFieldSpecified = true;
                        return true;
                }
            }
            // Any other attribute makes the method return false instead of being kept, including a
            // declared name that carries a namespace, since this type has no extra-attribute
            // array.
            return false;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Each child is written with its element name and then its schema type namespace and
            // name. The four calls follow the Order 0 to 3 sequence.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "GeoLocation", this.geoLocationField, "http://www.onvif.org/ver10/schema", "GeoLocation");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "GeoOrientation", this.geoOrientationField, "http://www.onvif.org/ver10/schema", "GeoOrientation");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "LocalLocation", this.localLocationField, "http://www.onvif.org/ver10/schema", "LocalLocation");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "LocalOrientation", this.localOrientationField, "http://www.onvif.org/ver10/schema", "LocalOrientation");
            // Extra elements are written after all known children, matching Order = 4 on Any.
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Each case requires the ONVIF schema namespace. On a mismatch the break leaves the switch
        /// and the element goes to Any, so a GeoLocation element from another namespace never
        /// reaches the GeoLocation property.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "GeoLocation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated GeoLocation element replaces the earlier one, so only the last
                    // one read is kept; the other three children behave the same way.
                    this.geoLocationField = reader.ReadElementObject(() => new GeoLocation());
                    return true;
                case "GeoOrientation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.geoOrientationField = reader.ReadElementObject(() => new GeoOrientation());
                    return true;
                case "LocalLocation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.localLocationField = reader.ReadElementObject(() => new LocalLocation());
                    return true;
                case "LocalOrientation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.localOrientationField = reader.ReadElementObject(() => new LocalOrientation());
                    return true;
            }
            // Fallback for unknown names and namespace mismatches. It returns true, so every child
            // element is stored somewhere.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Any is the only array this type grows while reading, so it is the only one trimmed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
