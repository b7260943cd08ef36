/*
 * Lists what a device offers for metadata configuration: PTZ status filter options, an extension,
 * and the optional GeoLocation and MaxContentFilterSize attributes, plus open-content arrays.
 * Attributes are written only when their Specified flags are set, and reading sets those flags.
 * Child elements are written in schema order, with extra elements placed between the filter
 * options and the extension. Reading matches known names in the schema namespace and keeps every
 * other attribute or element in AnyAttr or Any, which EndXmlRead passes to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MetadataConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MetadataConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MetadataConfigurationOptions : XmlContract
    {
        private PTZStatusFilterOptions pTZStatusFilterOptionsField;
        private MetadataConfigurationOptionsExtension extensionField;
        private bool geoLocationField;
        private bool geoLocationFieldSpecified;
        private int maxContentFilterSizeField;
        /// <summary>
        /// An int defaults to 0, so without this flag an explicit 0 could not be told apart from an
        /// absent attribute. Only the flag decides whether MaxContentFilterSize is written.
        /// </summary>
        private bool maxContentFilterSizeFieldSpecified;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public PTZStatusFilterOptions PTZStatusFilterOptions
        {
            get { return this.pTZStatusFilterOptionsField; }
            set { this.pTZStatusFilterOptionsField = value; }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 2)]
        public MetadataConfigurationOptionsExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("GeoLocation")]
        public bool GeoLocation
        {
            get { return this.geoLocationField; }
            set { this.geoLocationField = value; }
        }

        [XmlIgnore]
        public bool GeoLocationSpecified
        {
            get { return this.geoLocationFieldSpecified; }
            set { this.geoLocationFieldSpecified = value; }
        }

        [XmlAttribute("MaxContentFilterSize")]
        public int MaxContentFilterSize
        {
            get { return this.maxContentFilterSizeField; }
            set { this.maxContentFilterSizeField = value; }
        }

        [XmlIgnore]
        public bool MaxContentFilterSizeSpecified
        {
            get { return this.maxContentFilterSizeFieldSpecified; }
            set { this.maxContentFilterSizeFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "MetadataConfigurationOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Each attribute is gated on its own flag. GeoLocation true with GeoLocationSpecified
            // false writes nothing for it.
            if (this.geoLocationFieldSpecified)
            {
                writer.WriteAttributeString(null, "GeoLocation", writer.ToXml(this.geoLocationField));
            }
            if (this.maxContentFilterSizeFieldSpecified)
            {
                // The int is converted with ToXml on write and read back with ToInt32.
                writer.WriteAttributeString(null, "MaxContentFilterSize", writer.ToXml(this.maxContentFilterSizeField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified names are matched; a namespaced GeoLocation or MaxContentFilterSize
            // goes into AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "GeoLocation":
                        this.geoLocationField = reader.ToBoolean(reader.AttributeValue);
                        this.geoLocationFieldSpecified = true;
                        return true;
                    case "MaxContentFilterSize":
                        // A repeated attribute overwrites the earlier value while the flag stays
                        // true.
                        this.maxContentFilterSizeField = reader.ToInt32(reader.AttributeValue);
                        this.maxContentFilterSizeFieldSpecified = true;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PTZStatusFilterOptions", this.pTZStatusFilterOptionsField, "http://www.onvif.org/ver10/schema", "PTZStatusFilterOptions");
            // Extra elements are written after PTZStatusFilterOptions and before Extension,
            // matching Order 1, whatever their position when read.
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "MetadataConfigurationOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A PTZStatusFilterOptions or Extension child in another namespace is not matched and
            // is stored in Any. Every child is thereby consumed and true is returned.
            switch (reader.LocalName)
            {
                case "PTZStatusFilterOptions":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.pTZStatusFilterOptionsField = reader.ReadElementObject(() => new PTZStatusFilterOptions());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new MetadataConfigurationOptionsExtension());
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays filled through Append are passed to Trim once reading ends.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
