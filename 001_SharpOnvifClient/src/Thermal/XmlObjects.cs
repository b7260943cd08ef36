/*
 * Defines data contracts of the ONVIF thermal service: service capabilities, color palettes,
 * configuration options, and a configuration wrapper that carries a token. Each class keeps
 * System.Xml.Serialization attributes but also overrides XmlContract hooks to write and read
 * itself by hand. WriteXmlContent emits child elements in the same order as the Order values. On
 * reading, each attribute and element is matched by local name and namespace. Anything not matched
 * goes into the Any and AnyAttr arrays, and arrays grown with Append during reading are passed to
 * Trim in EndXmlRead.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Thermal
{
    #region Service Struct
	/// <remarks/>
    [XmlType(Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public class Capabilities : XmlContract
    {
        /// <summary>
        /// Holds child elements that were not recognized while reading, so device extensions are
        /// kept and written out again by WriteXmlContent.
        /// </summary>
        private System.Xml.XmlElement[] anyField;

        private bool radiometryField;

        /// <summary>
        /// Controls whether Radiometry is written at all: while this is false, even a Radiometry of
        /// true is omitted. Reading the attribute sets this to true.
        /// </summary>
        private bool radiometryFieldSpecified;

        private System.Xml.XmlAttribute[] anyAttrField;

        
        /// <remarks/>
        [XmlAnyElement(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public bool Radiometry {
            get {
                return this.radiometryField;
            }
            set {
                this.radiometryField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool RadiometrySpecified {
            get {
                return this.radiometryFieldSpecified;
            }
            set {
                this.radiometryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        //XML
        #region XML
	    protected override string XmlTypeName
	    {
	        // Together with XmlTypeNamespace, names this contract's XML type; the namespace string
	        // matches the class's XmlType attribute.
	        get { return "Capabilities"; }
	    }

	    protected override string XmlTypeNamespace
	    {
	        get { return "http://www.onvif.org/ver10/thermal/wsdl"; }
	    }

	    protected override void WriteXmlAttributes(IXmlWriter writer)
	    {
	        // Example: Radiometry = true with RadiometrySpecified = false writes no Radiometry
	        // attribute; with both set to true, the value is written through writer.ToXml.
	        if (this.radiometryFieldSpecified)
	            writer.WriteAttributeString(null, "Radiometry", writer.ToXml(this.radiometryField));
	        writer.WriteAnyAttributes(this.anyAttrField);
	    }

	    protected override void WriteXmlContent(IXmlWriter writer)
	    {
	        // Capabilities has no known child elements, so its content is only the preserved
	        // extension elements.
	        writer.WriteAny(this.anyField);
	    }

	    protected override bool ReadXmlAttribute(IXmlReader reader)
	    {
	        switch (reader.LocalName){
	            case "Radiometry":
					// Only an unqualified Radiometry attribute is taken. One that carries a
					// namespace falls through to the extension list.
					if (string.IsNullOrEmpty(reader.NamespaceUri))
						{ this.radiometryField = reader.ToBoolean(reader.AttributeValue); this.radiometryFieldSpecified = true;return true; }
	                break;
        	}
            // Every other attribute is kept in AnyAttr. The method returns true in all cases, so
            // no attribute is reported as unhandled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
	    }
	    protected override bool ReadXmlElement(IXmlReader reader)
	    {
            // Every child element counts as an extension here and is appended to Any.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
	    }
	    protected override void EndXmlRead(IXmlReader reader)
	    {
            // Append grows these arrays during reading; each of them is passed to Trim once
            // reading ends.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
	    }
	    #endregion

    }
	#endregion

    #region Common Struct
	/// <remarks/>
    [XmlType(Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public class ColorPalette : XmlContract
    {

        /// <summary>
        /// Filled from the text of a Name child element, but only when that element is in the
        /// thermal service namespace.
        /// </summary>
        private string nameField;

        private System.Xml.XmlElement[] anyField;

        /// <summary>
        /// Read from and written to an unqualified token attribute.
        /// </summary>
        private string tokenField;

        private string typeField;

        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyElement(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        //XML
        #region XML
	    protected override string XmlTypeName
	    {
	        get { return "ColorPalette"; }
	    }

	    protected override string XmlTypeNamespace
	    {
	        get { return "http://www.onvif.org/ver10/thermal/wsdl"; }
	    }

	    protected override void WriteXmlAttributes(IXmlWriter writer)
	    {
            // token and Type are written without a null check here; whatever the values hold is
            // passed to the writer.
            writer.WriteAttributeString(null, "token", this.tokenField);
            writer.WriteAttributeString(null, "Type", this.typeField);
	        writer.WriteAnyAttributes(this.anyAttrField);
	    }

	    protected override void WriteXmlContent(IXmlWriter writer)
	    {
	        // Name is written before the extension elements, matching Order 0 and Order 1 on the
	        // properties.
	        writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "Name", this.nameField);
	        writer.WriteAny(this.anyField);
	    }

	    protected override bool ReadXmlAttribute(IXmlReader reader)
	    {
	        switch (reader.LocalName){
	            case "token":
					// As with Radiometry, token and Type are recognized only when they carry no
					// namespace.
					if (string.IsNullOrEmpty(reader.NamespaceUri))
						{ this.tokenField = reader.AttributeValue;return true; }
	                break;
	            case "Type":
					if (string.IsNullOrEmpty(reader.NamespaceUri))
						{ this.typeField = reader.AttributeValue;return true; }
	                break;
        	}
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
	    }
	    protected override bool ReadXmlElement(IXmlReader reader)
	    {
	        switch (reader.LocalName){
	            case "Name":
					// A Name element from another namespace is kept in Any, not taken as the
					// palette name. A repeated Name replaces the earlier value.
					if (reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl")
						{ this.nameField = reader.ReadElementText();return true; }
	                break;
        	}
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
	    }
	    protected override void EndXmlRead(IXmlReader reader)
	    {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
	    }
	    #endregion

    }

	/// <remarks/>
    [XmlType(Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public class ConfigurationOptions : XmlContract
    {
        /// <summary>
        /// Repeated ColorPalette children map to this array, one entry per element, in document
        /// order.
        /// </summary>
        private ColorPalette[] colorPaletteField;

        private NUCTable[] nUCTableField;

        /// <summary>
        /// A single optional child; if several CoolerOptions elements arrive, the last one read
        /// wins.
        /// </summary>
        private CoolerOptions coolerOptionsField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

        
        /// <remarks/>
        [XmlElement("ColorPalette", Order=0)]
        public ColorPalette[] ColorPalette {
            get {
                return this.colorPaletteField;
            }
            set {
                this.colorPaletteField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("NUCTable", Order=1)]
        public NUCTable[] NUCTable {
            get {
                return this.nUCTableField;
            }
            set {
                this.nUCTableField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=2)]
        public CoolerOptions CoolerOptions {
            get {
                return this.coolerOptionsField;
            }
            set {
                this.coolerOptionsField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyElement(Order=3)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        //XML
        #region XML
	    protected override string XmlTypeName
	    {
	        get { return "ConfigurationOptions"; }
	    }

	    protected override string XmlTypeNamespace
	    {
	        get { return "http://www.onvif.org/ver10/thermal/wsdl"; }
	    }

	    protected override void WriteXmlAttributes(IXmlWriter writer)
	    {
	        // ConfigurationOptions defines no attributes of its own, so only the preserved
	        // extension attributes are written.
	        writer.WriteAnyAttributes(this.anyAttrField);
	    }

	    protected override void WriteXmlContent(IXmlWriter writer)
	    {
	        // Each array entry becomes its own ColorPalette element, and a null array writes none.
	        // The order is palettes, then NUCTable entries, then CoolerOptions, then extensions,
	        // following the Order values.
	        if (this.colorPaletteField != null){
	            for (int i = 0; i < this.colorPaletteField.Length; ++i) {
	                writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "ColorPalette", this.colorPaletteField[i], "http://www.onvif.org/ver10/thermal/wsdl", "ColorPalette");
	            }
	        }
	        if (this.nUCTableField != null){
	            for (int i = 0; i < this.nUCTableField.Length; ++i) {
	                writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "NUCTable", this.nUCTableField[i], "http://www.onvif.org/ver10/thermal/wsdl", "NUCTable");
	            }
	        }
	        writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "CoolerOptions", this.coolerOptionsField, "http://www.onvif.org/ver10/thermal/wsdl", "CoolerOptions");
	        writer.WriteAny(this.anyField);
	    }

	    protected override bool ReadXmlAttribute(IXmlReader reader)
	    {
            // Every attribute counts as an extension attribute in this class.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
	    }
	    protected override bool ReadXmlElement(IXmlReader reader)
	    {
	        switch (reader.LocalName){
	            case "ColorPalette":
					// Each matching element is read into a new ColorPalette and appended, so the
					// palettes keep their document order.
					if (reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl")
						{ reader.Append(ref this.colorPaletteField, reader.ReadElementObject(() => new ColorPalette()));return true; }
	                break;
	            case "NUCTable":
					if (reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl")
						{ reader.Append(ref this.nUCTableField, reader.ReadElementObject(() => new NUCTable()));return true; }
	                break;
	            case "CoolerOptions":
					if (reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl")
						{ this.coolerOptionsField = reader.ReadElementObject(() => new CoolerOptions());return true; }
	                break;
        	}
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
	    }
	    protected override void EndXmlRead(IXmlReader reader)
	    {
            // All four Append-filled arrays are trimmed. coolerOptionsField is a single reference
            // and is not trimmed.
            reader.Trim(ref this.colorPaletteField);
            reader.Trim(ref this.nUCTableField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
	    }
	    #endregion

    }

	/// <remarks/>
    [XmlType(Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public class Configurations : XmlContract
    {

        /// <summary>
        /// The configuration payload of this entry, paired with token, which is carried as an
        /// attribute of the same element.
        /// </summary>
        private Configuration configurationField;

        private System.Xml.XmlElement[] anyField;

        private string tokenField;

        private System.Xml.XmlAttribute[] anyAttrField;

        
        /// <remarks/>
        [XmlElement(Order=0)]
        public Configuration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyElement(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        //XML
        #region XML
	    protected override string XmlTypeName
	    {
	        get { return "Configurations"; }
	    }

	    protected override string XmlTypeNamespace
	    {
	        get { return "http://www.onvif.org/ver10/thermal/wsdl"; }
	    }

	    protected override void WriteXmlAttributes(IXmlWriter writer)
	    {
            // The token is written as an unqualified attribute, which is the only form
            // ReadXmlAttribute accepts for it.
            writer.WriteAttributeString(null, "token", this.tokenField);
	        writer.WriteAnyAttributes(this.anyAttrField);
	    }

	    protected override void WriteXmlContent(IXmlWriter writer)
	    {
	        // Configuration is written as a thermal-namespace child element, followed by the
	        // extension elements.
	        writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/thermal/wsdl", "Configuration");
	        writer.WriteAny(this.anyField);
	    }

	    protected override bool ReadXmlAttribute(IXmlReader reader)
	    {
	        switch (reader.LocalName){
	            case "token":
					if (string.IsNullOrEmpty(reader.NamespaceUri))
						{ this.tokenField = reader.AttributeValue;return true; }
	                break;
        	}
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
	    }
	    protected override bool ReadXmlElement(IXmlReader reader)
	    {
	        switch (reader.LocalName){
	            case "Configuration":
					// A second Configuration element replaces the first; one from another
					// namespace goes to Any.
					if (reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl")
						{ this.configurationField = reader.ReadElementObject(() => new Configuration());return true; }
	                break;
        	}
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
	    }
	    protected override void EndXmlRead(IXmlReader reader)
	    {
            // Only the two extension arrays are filled by Append in this class, so only they are
            // trimmed.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
	    }
	    #endregion

    }

	#endregion
}
