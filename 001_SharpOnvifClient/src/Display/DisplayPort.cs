/*
 * Defines the message bodies for the display service's pane and option calls, plus its capability
 * flags, each read and written by hand through the XmlContract hooks. On output,
 * WriteXmlAttributes and WriteXmlContent emit the named members in schema order and then pass
 * along the Any arrays, so unknown content sent by a peer can be written back unchanged. On input,
 * ReadXmlAttribute and ReadXmlElement are given the reader positioned on a node. A node whose
 * local name and namespace both match a named member fills that member, and any other node is
 * appended to the matching Any array. EndXmlRead then passes those arrays to reader.Trim.
 */
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Display {
    /// <summary>
    /// Capability flags carried as attributes on the element. FixedLayout is the only named one,
    /// and every other attribute or child element is kept in AnyAttr or Any.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/display/wsdl")]
    public class Capabilities : SharpOnvifCommon.Xml.XmlContract {
        
        private System.Xml.XmlElement[] anyField;
        
        private bool fixedLayoutField;

        /// <summary>
        /// Paired with fixedLayoutField because a bool has no null. False alone cannot tell an
        /// absent attribute from FixedLayout="false", so this flag records presence and decides
        /// whether the attribute is written.
        /// </summary>
        private bool fixedLayoutFieldSpecified;

        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FixedLayout {
            get {
                return this.fixedLayoutField;
            }
            set {
                this.fixedLayoutField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the presence flag itself from ever being emitted as XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FixedLayoutSpecified {
            get {
                return this.fixedLayoutFieldSpecified;
            }
            set {
                this.fixedLayoutFieldSpecified = value;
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

        protected override string XmlTypeName => "Capabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/display/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Skipped unless the flag is set. A caller who sets FixedLayout = true but leaves
            // FixedLayoutSpecified false sends no FixedLayout attribute at all.
            if (this.FixedLayoutSpecified)
                writer.WriteAttributeString(null, "FixedLayout", writer.ToXml(this.FixedLayout));
            
            // Unknown attributes are written after the named one, so they follow it in the output.
            writer.WriteAnyAttributes(this.AnyAttr);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.Any);
        }


        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // The match needs an empty namespace, as unprefixed attributes have none. A
            // FixedLayout attribute qualified with another namespace falls through to the AnyAttr
            // path instead.
            if (reader.LocalName == "FixedLayout" && string.IsNullOrEmpty(reader.NamespaceUri))
            {
                this.FixedLayout = reader.ToBoolean(reader.AttributeValue);
                // Marking presence here lets a read-then-write cycle reproduce the attribute even
                // when its value is false.
                this.FixedLayoutSpecified = true;
                return true;
            }

            // Every attribute not matched above is appended here. Both paths return true, so no
            // attribute is ever left unclaimed by this method.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Capabilities has no named child elements, so every child goes to Any.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Called after the last node is read, so the arrays that Append grew one node at a
            // time reach Trim once rather than after each node.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }

    /// <summary>
    /// Body of the CreatePaneConfiguration call: the video output to add a pane to, the pane's
    /// configuration, and any extension elements.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("CreatePaneConfiguration", Namespace="http://www.onvif.org/ver10/display/wsdl")]
    public class CreatePaneConfigurationRequest : SharpOnvifCommon.Xml.XmlContract {
        
        private string videoOutputField;
        
        private SharpOnvifCommon.Onvif.PaneConfiguration paneConfigurationField;
        
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VideoOutput {
            get {
                return this.videoOutputField;
            }
            set {
                this.videoOutputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SharpOnvifCommon.Onvif.PaneConfiguration PaneConfiguration {
            get {
                return this.paneConfigurationField;
            }
            set {
                this.paneConfigurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        public CreatePaneConfigurationRequest() {}

        /// <summary>
        /// Assigns the backing fields directly. The configuration object and array are stored by
        /// reference, so changes the caller makes before sending show up in what is written.
        /// </summary>
        public CreatePaneConfigurationRequest(string videoOutput, SharpOnvifCommon.Onvif.PaneConfiguration paneConfiguration, System.Xml.XmlElement[] any) {
            this.videoOutputField = videoOutput;
            this.paneConfigurationField = paneConfiguration;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // VideoOutput is written first, then PaneConfiguration, then the extensions, matching
            // the Order values 0, 1 and 2 on the properties. Reordering these calls changes the
            // order on the wire.
            writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "VideoOutput", this.videoOutputField);
            // The element itself is in the display namespace while its content type is named in
            // the schema namespace, which is why two namespace and name pairs are passed.
            writer.WriteElement("http://www.onvif.org/ver10/display/wsdl", "PaneConfiguration", this.paneConfigurationField, "http://www.onvif.org/ver10/schema", "PaneConfiguration");
            writer.WriteAny(this.anyField);
        }


        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Picks by local name first and checks the namespace second. A namespace mismatch
            // breaks out to the fallback below, so a VideoOutput element from a different
            // namespace ends up in Any, not in VideoOutput.
            switch (reader.LocalName)
            {
                case "VideoOutput":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl")
                    {
                        this.VideoOutput = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "PaneConfiguration":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl")
                    {
                        // The factory supplies an empty PaneConfiguration for ReadElementObject to
                        // fill from the element's content.
                        this.PaneConfiguration = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.PaneConfiguration());
                        return true;
                    }
                    break;
            }

            // Reached for every element not consumed above, including known names in the wrong
            // namespace.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }

    /// <summary>
    /// Reply to CreatePaneConfiguration, carrying the returned PaneToken and any extension
    /// elements.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("CreatePaneConfigurationResponse", Namespace="http://www.onvif.org/ver10/display/wsdl")]
    public class CreatePaneConfigurationResponse : SharpOnvifCommon.Xml.XmlContract {
        
        private string paneTokenField;
        
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PaneToken {
            get {
                return this.paneTokenField;
            }
            set {
                this.paneTokenField = value;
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
        /// The client's CreatePaneConfigurationAsync passes a factory that calls this constructor,
        /// so each response starts empty and is filled by ReadXmlElement.
        /// </summary>
        public CreatePaneConfigurationResponse() {}

        public CreatePaneConfigurationResponse(string paneToken, System.Xml.XmlElement[] any) {
            this.paneTokenField = paneToken;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // PaneToken comes before the extensions, matching Order 0 and 1.
            writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "PaneToken", this.paneTokenField);
            writer.WriteAny(this.anyField);
        }


        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // With only one named element, a single if replaces the switch. Both the local name
            // and the namespace must match, or the element is kept in Any.
            if (reader.LocalName == "PaneToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl")
            {
                this.PaneToken = reader.ReadElementText();
                return true;
            }

            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }

    /// <summary>
    /// Names the pane to delete by its video output and pane token, both written as plain text
    /// elements.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DeletePaneConfiguration", Namespace="http://www.onvif.org/ver10/display/wsdl")]
    public class DeletePaneConfigurationRequest : SharpOnvifCommon.Xml.XmlContract {
        
        private string videoOutputField;
        
        private string paneTokenField;
        
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VideoOutput {
            get {
                return this.videoOutputField;
            }
            set {
                this.videoOutputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PaneToken {
            get {
                return this.paneTokenField;
            }
            set {
                this.paneTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        public DeletePaneConfigurationRequest() {}

        public DeletePaneConfigurationRequest(string videoOutput, string paneToken, System.Xml.XmlElement[] any) {
            this.videoOutputField = videoOutput;
            this.paneTokenField = paneToken;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written in Order 0 and 1 sequence, with extensions last.
            writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "VideoOutput", this.videoOutputField);
            writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "PaneToken", this.paneTokenField);
            writer.WriteAny(this.anyField);
        }


        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Same rule as the other requests: a matching local name in the wrong namespace breaks
            // to the fallback and lands in Any.
            switch (reader.LocalName)
            {
                case "VideoOutput":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl")
                    {
                        this.VideoOutput = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "PaneToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl")
                    {
                        this.PaneToken = reader.ReadElementText();
                        return true;
                    }
                    break;
            }

            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }

    /// <summary>
    /// Reply with no named members; whatever the body holds is kept only in Any.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DeletePaneConfigurationResponse", Namespace="http://www.onvif.org/ver10/display/wsdl")]
    public class DeletePaneConfigurationResponse : SharpOnvifCommon.Xml.XmlContract {
        
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        public DeletePaneConfigurationResponse() {}

        public DeletePaneConfigurationResponse(System.Xml.XmlElement[] any) {
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }


        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // No named element exists to match, so every child is treated as an extension.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }

    /// <summary>
    /// Asks for the options of one video output, named by VideoOutput.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetDisplayOptions", Namespace="http://www.onvif.org/ver10/display/wsdl")]
    public class GetDisplayOptionsRequest : SharpOnvifCommon.Xml.XmlContract {
        
        private string videoOutputField;
        
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VideoOutput {
            get {
                return this.videoOutputField;
            }
            set {
                this.videoOutputField = value;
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

        public GetDisplayOptionsRequest() {}

        public GetDisplayOptionsRequest(string videoOutput, System.Xml.XmlElement[] any) {
            this.videoOutputField = videoOutput;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "VideoOutput", this.videoOutputField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The name and namespace must both match; otherwise the element goes to Any.
            if (reader.LocalName == "VideoOutput" && reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl")
            {
                this.VideoOutput = reader.ReadElementText();
                return true;
            }

            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }

    /// <summary>
    /// Carries the layout options and coding capabilities for the requested output. Both are
    /// schema-namespace types read as nested objects.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetDisplayOptionsResponse", Namespace="http://www.onvif.org/ver10/display/wsdl")]
    public class GetDisplayOptionsResponse : SharpOnvifCommon.Xml.XmlContract {
        
        private SharpOnvifCommon.Onvif.LayoutOptions layoutOptionsField;
        
        private SharpOnvifCommon.Onvif.CodingCapabilities codingCapabilitiesField;
        
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharpOnvifCommon.Onvif.LayoutOptions LayoutOptions {
            get {
                return this.layoutOptionsField;
            }
            set {
                this.layoutOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SharpOnvifCommon.Onvif.CodingCapabilities CodingCapabilities {
            get {
                return this.codingCapabilitiesField;
            }
            set {
                this.codingCapabilitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        public GetDisplayOptionsResponse() {}

        public GetDisplayOptionsResponse(SharpOnvifCommon.Onvif.LayoutOptions layoutOptions, SharpOnvifCommon.Onvif.CodingCapabilities codingCapabilities, System.Xml.XmlElement[] any) {
            this.layoutOptionsField = layoutOptions;
            this.codingCapabilitiesField = codingCapabilities;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Like CreatePaneConfigurationRequest, each nested element uses the display namespace
            // for the element name and the schema namespace for its type.
            writer.WriteElement("http://www.onvif.org/ver10/display/wsdl", "LayoutOptions", this.layoutOptionsField, "http://www.onvif.org/ver10/schema", "LayoutOptions");
            writer.WriteElement("http://www.onvif.org/ver10/display/wsdl", "CodingCapabilities", this.codingCapabilitiesField, "http://www.onvif.org/ver10/schema", "CodingCapabilities");
            writer.WriteAny(this.anyField);
        }


        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // LayoutOptions and CodingCapabilities are each read through a factory for an empty
            // instance. A wrong namespace breaks to the fallback.
            switch (reader.LocalName)
            {
                case "LayoutOptions":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl")
                    {
                        this.LayoutOptions = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.LayoutOptions());
                        return true;
                    }
                    break;
                case "CodingCapabilities":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl")
                    {
                        this.CodingCapabilities = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.CodingCapabilities());
                        return true;
                    }
                    break;
            }

            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The two nested objects are single fields, so only the extension array needs
            // trimming.
            reader.Trim(ref this.anyField);
        }
    }
}
