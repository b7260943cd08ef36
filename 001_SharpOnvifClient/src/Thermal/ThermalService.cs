/*
 * Defines the request, response and data contracts for the ONVIF thermal service namespace, each
 * as an XmlContract that writes itself through IXmlWriter and reads itself one child element at a
 * time through IXmlReader. Request types carry only a video source token or nothing at all, and
 * each response wraps one nested contract, which is rebuilt by ReadElementObject from a factory
 * lambda. CoolerOptions and the two radiometry types also keep unrecognised child elements in Any,
 * and the radiometry types keep unrecognised attributes in AnyAttr, so these can be written back
 * later. Any array filled through Append while reading is passed to Trim in EndXmlRead. CS1591,
 * the missing-documentation warning, is turned off for the whole file.
 */
#pragma warning disable 1591

namespace SharpOnvifClient.Thermal {
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class CoolerOptions : XmlContract {
        
        /// <summary>
        /// Holds the Enabled value, but it reaches the XML only when enabledFieldSpecified is true.
        /// WriteXmlContent checks the flag and skips the element otherwise.
        /// </summary>
        private bool enabledField;
        
        /// <summary>
        /// Presence flag for Enabled. ReadXmlElement sets it to true when an Enabled element is
        /// read. A caller who sets Enabled = true but leaves this false gets no Enabled element in
        /// the output.
        /// </summary>
        private bool enabledFieldSpecified;
        
        /// <summary>
        /// Collects every child element that is not the thermal-namespace Enabled element, in the
        /// order they were read, so WriteXmlContent can emit them again after Enabled.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. It only decides whether Enabled is
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order=1 puts extension elements after Enabled, the same order WriteXmlContent uses.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        /// <summary>
        /// The type name and namespace are overridden on data types such as this one and the
        /// radiometry types, but not on the request and response root classes below.
        /// </summary>
        protected override string XmlTypeName { get { return "CoolerOptions"; } }
        protected override string XmlTypeNamespace { get { return "http://www.onvif.org/ver10/thermal/wsdl"; } }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // Writes Enabled only when it is marked present, converted to text by writer.ToXml.
            if (this.enabledFieldSpecified) {
                writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "Enabled", writer.ToXml(this.enabledField));
            }
            // Written after Enabled to keep the element order declared by the Order attributes.
            writer.WriteAny(this.anyField);
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            // A match needs both the local name and the thermal namespace. An element named
            // Enabled in any other namespace falls through to Any.
            if (reader.LocalName == "Enabled" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                // The text is parsed with reader.ToBoolean, and the Specified flag is set so that
                // a round trip writes the value back.
                this.enabledField = reader.ToBoolean(reader.ReadElementText());
                this.enabledFieldSpecified = true;
                return true;
            }
            // Catch-all branch: every other element is consumed into Any. This method therefore
            // never returns false, and no child element is left unhandled.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        protected override void EndXmlRead(IXmlReader reader) {
            // Runs after reading finishes, on the array that Append built up element by element.
            reader.Trim(ref this.anyField);
        }
    }
    
    
    [System.Xml.Serialization.XmlRootAttribute("GetConfigurationOptions", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetConfigurationOptionsRequest : XmlContract {
        
        /// <summary>
        /// Token naming the video source whose configuration options are requested. There is no
        /// Specified flag, so it is always part of the message.
        /// </summary>
        private string videoSourceTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VideoSourceToken {
            get {
                return this.videoSourceTokenField;
            }
            set {
                this.videoSourceTokenField = value;
            }
        }

        /// <summary>
        /// The parameterless constructor leaves the token null, ready to be filled by
        /// ReadXmlElement.
        /// </summary>
        public GetConfigurationOptionsRequest() {
        }
        public GetConfigurationOptionsRequest(string videoSourceToken) {
            this.videoSourceTokenField = videoSourceToken;
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // Writes the VideoSourceToken element with no presence check. How a null token is
            // rendered is left to WriteElementString.
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "VideoSourceToken", this.videoSourceTokenField);
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "VideoSourceToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                this.videoSourceTokenField = reader.ReadElementText();
                return true;
            }
            // Any other child element returns false, meaning it was not consumed here. Unlike
            // CoolerOptions, this type has no Any store, so unknown children are not kept.
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetConfigurationOptionsResponse", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetConfigurationOptionsResponse : XmlContract {
        
        /// <summary>
        /// The single nested options object carried by this response. It stays null until a
        /// matching element is read or a value is assigned.
        /// </summary>
        private ConfigurationOptions configurationOptionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ConfigurationOptions ConfigurationOptions {
            get {
                return this.configurationOptionsField;
            }
            set {
                this.configurationOptionsField = value;
            }
        }

        public GetConfigurationOptionsResponse() {
        }
        public GetConfigurationOptionsResponse(ConfigurationOptions configurationOptions) {
            this.configurationOptionsField = configurationOptions;
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // WriteElement takes the element namespace and name, then the value, then the type
            // namespace and name. Here the element and its type are both named
            // ConfigurationOptions.
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "ConfigurationOptions", this.configurationOptionsField, "http://www.onvif.org/ver10/thermal/wsdl", "ConfigurationOptions");
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "ConfigurationOptions" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                // The factory gives each matching element a new ConfigurationOptions to fill. If
                // the response contains two such elements, the second replaces the first.
                this.configurationOptionsField = reader.ReadElementObject(() => new ConfigurationOptions());
                return true;
            }
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetConfiguration", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetConfigurationRequest : XmlContract {
        
        /// <summary>
        /// Token naming the video source whose thermal configuration is requested. It is serialized
        /// the same way as in GetConfigurationOptionsRequest.
        /// </summary>
        private string videoSourceTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VideoSourceToken {
            get {
                return this.videoSourceTokenField;
            }
            set {
                this.videoSourceTokenField = value;
            }
        }

        public GetConfigurationRequest() {
        }
        public GetConfigurationRequest(string videoSourceToken) {
            this.videoSourceTokenField = videoSourceToken;
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // Always written, with no presence check.
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "VideoSourceToken", this.videoSourceTokenField);
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "VideoSourceToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                this.videoSourceTokenField = reader.ReadElementText();
                return true;
            }
            // Other child elements are not consumed and not stored.
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetConfigurationResponse", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetConfigurationResponse : XmlContract {
        
        /// <summary>
        /// The single Configuration returned for the requested video source.
        /// </summary>
        private Configuration configurationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Configuration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }

        public GetConfigurationResponse() {
        }
        public GetConfigurationResponse(Configuration configuration) {
            this.configurationField = configuration;
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // Element name and type name are both Configuration here, unlike the radiometry
            // response, where they differ.
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/thermal/wsdl", "Configuration");
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                // A new Configuration is created for each matching element, and the last one read
                // wins.
                this.configurationField = reader.ReadElementObject(() => new Configuration());
                return true;
            }
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetConfigurations", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetConfigurationsRequest : XmlContract {
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetConfigurationsResponse", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetConfigurationsResponse : XmlContract {
        
        /// <summary>
        /// One array entry per repeated Configurations element, kept in document order.
        /// </summary>
        private Configurations[] configurationsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Configurations", Order=0)]
        public Configurations[] Configurations {
            get {
                return this.configurationsField;
            }
            set {
                this.configurationsField = value;
            }
        }

        public GetConfigurationsResponse() {
        }
        public GetConfigurationsResponse(Configurations[] configurations) {
            this.configurationsField = configurations;
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // Null guard. An empty array also writes nothing, because the loop body never runs.
            if ((this.configurationsField != null)) {
                // Emits one sibling element per entry in index order. For example, an array of
                // three entries produces three consecutive Configurations elements.
                for (int i = 0; (i < this.configurationsField.Length); i = (i + 1)) {
                    writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "Configurations", this.configurationsField[i], "http://www.onvif.org/ver10/thermal/wsdl", "Configurations");
                }
            }
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                // Each matching element is parsed into a new Configurations object and appended,
                // so repeated elements add to the array instead of overwriting it.
                reader.Append(ref this.configurationsField, reader.ReadElementObject(() => new Configurations()));
                return true;
            }
            return false;
        }
        protected override void EndXmlRead(IXmlReader reader) {
            // Called once after all elements are read, on the array that Append grew.
            reader.Trim(ref this.configurationsField);
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetRadiometryConfigurationOptions", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetRadiometryConfigurationOptionsRequest : XmlContract {
        
        /// <summary>
        /// Token naming the video source whose radiometry options are requested.
        /// </summary>
        private string videoSourceTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VideoSourceToken {
            get {
                return this.videoSourceTokenField;
            }
            set {
                this.videoSourceTokenField = value;
            }
        }

        public GetRadiometryConfigurationOptionsRequest() {
        }
        public GetRadiometryConfigurationOptionsRequest(string videoSourceToken) {
            this.videoSourceTokenField = videoSourceToken;
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // Always written, with no presence check.
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "VideoSourceToken", this.videoSourceTokenField);
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "VideoSourceToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                this.videoSourceTokenField = reader.ReadElementText();
                return true;
            }
            // Other child elements are not consumed and not stored.
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetRadiometryConfigurationOptionsResponse", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetRadiometryConfigurationOptionsResponse : XmlContract {
        
        /// <summary>
        /// The radiometry options object returned for the requested video source.
        /// </summary>
        private RadiometryConfigurationOptions configurationOptionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RadiometryConfigurationOptions ConfigurationOptions {
            get {
                return this.configurationOptionsField;
            }
            set {
                this.configurationOptionsField = value;
            }
        }

        public GetRadiometryConfigurationOptionsResponse() {
        }
        public GetRadiometryConfigurationOptionsResponse(RadiometryConfigurationOptions configurationOptions) {
            this.configurationOptionsField = configurationOptions;
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // The element is named ConfigurationOptions, but its type name is
            // RadiometryConfigurationOptions. The element name must stay the same as the one
            // ReadXmlElement matches, while the type name describes the payload.
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "ConfigurationOptions", this.configurationOptionsField, "http://www.onvif.org/ver10/thermal/wsdl", "RadiometryConfigurationOptions");
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            // Matching is by element name, ConfigurationOptions, not by the type name used when
            // writing.
            if (reader.LocalName == "ConfigurationOptions" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                // A new RadiometryConfigurationOptions is created per matching element, and a
                // repeated element replaces the earlier value.
                this.configurationOptionsField = reader.ReadElementObject(() => new RadiometryConfigurationOptions());
                return true;
            }
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetRadiometryConfiguration", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetRadiometryConfigurationRequest : XmlContract {
        
        /// <summary>
        /// Token naming the video source whose radiometry configuration is requested.
        /// </summary>
        private string videoSourceTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VideoSourceToken {
            get {
                return this.videoSourceTokenField;
            }
            set {
                this.videoSourceTokenField = value;
            }
        }

        public GetRadiometryConfigurationRequest() {
        }
        public GetRadiometryConfigurationRequest(string videoSourceToken) {
            this.videoSourceTokenField = videoSourceToken;
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // Always written, with no presence check.
            writer.WriteElementString("http://www.onvif.org/ver10/thermal/wsdl", "VideoSourceToken", this.videoSourceTokenField);
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "VideoSourceToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                this.videoSourceTokenField = reader.ReadElementText();
                return true;
            }
            // Other child elements are not consumed and not stored.
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetRadiometryConfigurationResponse", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetRadiometryConfigurationResponse : XmlContract {
        
        /// <summary>
        /// The radiometry configuration carried back by this response.
        /// </summary>
        private RadiometryConfiguration configurationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RadiometryConfiguration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }

        public GetRadiometryConfigurationResponse() {
        }
        public GetRadiometryConfigurationResponse(RadiometryConfiguration configuration) {
            this.configurationField = configuration;
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // As with the options response, the element name (Configuration) differs from the type
            // name (RadiometryConfiguration).
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/thermal/wsdl", "RadiometryConfiguration");
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                // The last matching Configuration element read is kept.
                this.configurationField = reader.ReadElementObject(() => new RadiometryConfiguration());
                return true;
            }
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilities", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetServiceCapabilitiesRequest : XmlContract {
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class GetServiceCapabilitiesResponse : XmlContract {
        
        /// <summary>
        /// Capabilities of the thermal service. The matching request type has no body at all.
        /// </summary>
        private Capabilities capabilitiesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Capabilities Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }

        public GetServiceCapabilitiesResponse() {
        }
        public GetServiceCapabilitiesResponse(Capabilities capabilities) {
            this.capabilitiesField = capabilities;
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // Written under the element name Capabilities, with the same type name.
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/thermal/wsdl", "Capabilities");
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName == "Capabilities" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                // A fresh Capabilities instance is created by the factory for each matching
                // element.
                this.capabilitiesField = reader.ReadElementObject(() => new Capabilities());
                return true;
            }
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class RadiometryConfiguration : XmlContract {
        
        /// <summary>
        /// The one named child of this type. It is written first, ahead of any extension elements.
        /// </summary>
        private RadiometryGlobalParameters radiometryGlobalParametersField;
        
        /// <summary>
        /// Extension elements other than RadiometryGlobalParameters, kept in read order and written
        /// after it.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        /// <summary>
        /// Every attribute found on this element while reading, since ReadXmlAttribute claims them
        /// all. They are written back by WriteXmlAttributes.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RadiometryGlobalParameters RadiometryGlobalParameters {
            get {
                return this.radiometryGlobalParametersField;
            }
            set {
                this.radiometryGlobalParametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <summary>
        /// XmlAnyAttribute marks this array as the holder for attributes the type does not declare
        /// by name. This type declares none.
        /// </summary>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName { get { return "RadiometryConfiguration"; } }
        protected override string XmlTypeNamespace { get { return "http://www.onvif.org/ver10/thermal/wsdl"; } }
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            // Attributes are emitted through this separate hook, apart from the child-element
            // content written in WriteXmlContent.
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // The named child comes first and the Any elements after it, matching Order 0 and 1.
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "RadiometryGlobalParameters", this.radiometryGlobalParametersField, "http://www.onvif.org/ver10/thermal/wsdl", "RadiometryGlobalParameters");
            writer.WriteAny(this.anyField);
        }
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            // Each attribute read is appended without checking its name or namespace, so the
            // method always reports success.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            // Only this name in the thermal namespace is parsed into the typed property. The same
            // local name in another namespace goes to Any.
            if (reader.LocalName == "RadiometryGlobalParameters" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                this.radiometryGlobalParametersField = reader.ReadElementObject(() => new RadiometryGlobalParameters());
                return true;
            }
            // Every other element is kept in Any, so reading never rejects a child element.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        protected override void EndXmlRead(IXmlReader reader) {
            // Both arrays filled by Append while reading are passed to Trim once reading ends.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/thermal/wsdl")]
    public partial class RadiometryConfigurationOptions : XmlContract {
        
        /// <summary>
        /// The one named child of this type. It describes the allowed global radiometry parameter
        /// values.
        /// </summary>
        private RadiometryGlobalParameterOptions radiometryGlobalParameterOptionsField;
        
        /// <summary>
        /// Extension elements other than RadiometryGlobalParameterOptions, kept in read order.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        /// <summary>
        /// Every attribute read on this element, kept so that it can be written back.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RadiometryGlobalParameterOptions RadiometryGlobalParameterOptions {
            get {
                return this.radiometryGlobalParameterOptionsField;
            }
            set {
                this.radiometryGlobalParameterOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName { get { return "RadiometryConfigurationOptions"; } }
        protected override string XmlTypeNamespace { get { return "http://www.onvif.org/ver10/thermal/wsdl"; } }
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            // Writes the collected extension attributes through the attribute hook.
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        protected override void WriteXmlContent(IXmlWriter writer) {
            // Writes the options child before the extension elements, the same order as the Order
            // attributes.
            writer.WriteElement("http://www.onvif.org/ver10/thermal/wsdl", "RadiometryGlobalParameterOptions", this.radiometryGlobalParameterOptionsField, "http://www.onvif.org/ver10/thermal/wsdl", "RadiometryGlobalParameterOptions");
            writer.WriteAny(this.anyField);
        }
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            // Each attribute is appended with no filtering, so this always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        protected override bool ReadXmlElement(IXmlReader reader) {
            // Requires both the exact local name and the thermal namespace before parsing into the
            // typed property.
            if (reader.LocalName == "RadiometryGlobalParameterOptions" && reader.NamespaceUri == "http://www.onvif.org/ver10/thermal/wsdl") {
                this.radiometryGlobalParameterOptionsField = reader.ReadElementObject(() => new RadiometryGlobalParameterOptions());
                return true;
            }
            // Catch-all: unmatched elements are preserved in Any, not dropped.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        protected override void EndXmlRead(IXmlReader reader) {
            // Trims the element and attribute arrays that Append built during reading.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
