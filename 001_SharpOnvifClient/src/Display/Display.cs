/*
 * Defines the request and response messages for the ONVIF display service: reading service
 * capabilities, getting and setting a video output's layout, and getting and setting pane
 * configurations, singly or as a list. Each class derives from XmlContract and overrides up to
 * three hooks: WriteXmlContent emits child elements in the same order as their XmlElement Order
 * values, ReadXmlElement inspects the reader's current child by local name and namespace and
 * returns true once it has consumed it, and EndXmlRead hands collected arrays to reader.Trim. Most
 * classes keep unrecognised children in an Any array instead of rejecting them. XmlTypeFactory at
 * the end passes name lookups to the shared Onvif factory.
 */
namespace SharpOnvifClient.Display;

using System;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Request with no fields and no overrides, so its body has no child elements.
/// </summary>
[XmlRoot("GetServiceCapabilities", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class GetServiceCapabilitiesRequest : XmlContract {
}

/// <summary>
/// Response carrying one Capabilities object; unlike most classes here it has no Any array, so
/// unrecognised children are not kept.
/// </summary>
[XmlRoot("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class GetServiceCapabilitiesResponse : XmlContract {
    
    private Capabilities capabilitiesField;
    
    [XmlElement(Order=0)]
    public Capabilities Capabilities {
        get {
            return this.capabilitiesField;
        }
        set {
            this.capabilitiesField = value;
        }
    }

    public GetServiceCapabilitiesResponse() { }
    /// <summary>
    /// Stores the given reference directly; a null argument leaves the field null, the same as the
    /// parameterless constructor.
    /// </summary>
    public GetServiceCapabilitiesResponse(Capabilities capabilities) {
        this.capabilitiesField = capabilities;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        // The display namespace appears twice: once for the element itself and again as the second
        // namespace and name pair passed to WriteElement.
        writer.WriteElement("http://www.onvif.org/ver10/display/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/display/wsdl", "Capabilities");
    }

    /// <summary>
    /// Only a Capabilities element in the display wsdl namespace is consumed; any other child,
    /// including a Capabilities element in a different namespace, makes this return false and is
    /// left to the caller.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        if (reader.LocalName == "Capabilities" && reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
            // The factory lambda supplies the empty instance that ReadElementObject fills. A
            // second Capabilities element replaces the first, so the last one read wins.
            this.capabilitiesField = reader.ReadElementObject<Capabilities>(() => new Capabilities());
            return true;
        }
        return false;
    }
}

/// <summary>
/// Asks for the layout of one video output, which is identified by the VideoOutput string.
/// </summary>
[SerializableAttribute()]
[XmlRoot("GetLayout", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class GetLayoutRequest : XmlContract {
    
    private string videoOutputField;
    
    /// <summary>
    /// Holds every child element that ReadXmlElement does not recognise. WriteXmlContent writes the
    /// array back out after the known fields, so extension content survives a read followed by a
    /// write.
    /// </summary>
    private System.Xml.XmlElement[] anyField;
    
    [XmlElement(Order=0)]
    public string VideoOutput {
        get {
            return this.videoOutputField;
        }
        set {
            this.videoOutputField = value;
        }
    }

    [XmlAnyElement(Order=1)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public GetLayoutRequest() { }
    /// <summary>
    /// Both references are stored as given. The array is not copied, so later changes the caller
    /// makes to it show up in what is written.
    /// </summary>
    public GetLayoutRequest(string videoOutput, System.Xml.XmlElement[] any) {
        this.videoOutputField = videoOutput;
        this.anyField = any;
    }

    /// <summary>
    /// Write order matches the Order values: VideoOutput (0) first, then the Any elements (1).
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "VideoOutput", this.videoOutputField);
        writer.WriteAny(this.anyField);
    }

    /// <summary>
    /// Matching needs both the local name and the namespace. A VideoOutput element in the display
    /// namespace sets the field. A VideoOutput element in some other namespace breaks out of the
    /// switch and lands in the Any array. Because of this fall-through, the method never returns
    /// false.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        switch (reader.LocalName) {
            case "VideoOutput":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
                    this.videoOutputField = reader.ReadElementText();
                    return true;
                }
                break;
        }
        // The array is passed by ref so Append can replace it, which covers the case where
        // anyField is still null or the array must grow.
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    /// <summary>
    /// Runs after all children are read and passes the collected Any array to reader.Trim through
    /// the same ref field.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }
}

/// <summary>
/// Carries the Layout returned for a video output, plus any unrecognised children in Any.
/// </summary>
[XmlRoot("GetLayoutResponse", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class GetLayoutResponse : XmlContract {
    
    private Layout layoutField;
    
    private System.Xml.XmlElement[] anyField;
    
    [XmlElement(Order=0)]
    public Layout Layout {
        get {
            return this.layoutField;
        }
        set {
            this.layoutField = value;
        }
    }

    [XmlAnyElement(Order=1)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public GetLayoutResponse() { }
    public GetLayoutResponse(Layout layout, System.Xml.XmlElement[] any) {
        this.layoutField = layout;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        // The Layout element is named in the display namespace, but the second namespace and name
        // pair passed here points into the ver10/schema namespace, not the display one.
        writer.WriteElement("http://www.onvif.org/ver10/display/wsdl", "Layout", this.layoutField, "http://www.onvif.org/ver10/schema", "Layout");
        writer.WriteAny(this.anyField);
    }

    /// <summary>
    /// Only a display-namespace Layout is read as a Layout object. Every other child is swallowed
    /// into Any, so this always returns true. A repeated Layout element overwrites the earlier one.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        if (reader.LocalName == "Layout" && reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
            this.layoutField = reader.ReadElementObject<Layout>(() => new Layout());
            return true;
        }
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }
}

/// <summary>
/// Sets the layout of one video output. Its three members keep the order VideoOutput, Layout, Any
/// both when written and as declared.
/// </summary>
[XmlRoot("SetLayout", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class SetLayoutRequest : XmlContract {
    
    private string videoOutputField;
    
    private Layout layoutField;
    
    private System.Xml.XmlElement[] anyField;
    
    [XmlElement(Order=0)]
    public string VideoOutput {
        get {
            return this.videoOutputField;
        }
        set {
            this.videoOutputField = value;
        }
    }

    [XmlElement(Order=1)]
    public Layout Layout {
        get {
            return this.layoutField;
        }
        set {
            this.layoutField = value;
        }
    }

    [XmlAnyElement(Order=2)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public SetLayoutRequest() { }
    public SetLayoutRequest(string videoOutput, Layout layout, System.Xml.XmlElement[] any) {
        this.videoOutputField = videoOutput;
        this.layoutField = layout;
        this.anyField = any;
    }

    /// <summary>
    /// VideoOutput must precede Layout, and Any comes last, matching Order values 0, 1 and 2.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "VideoOutput", this.videoOutputField);
        writer.WriteElement("http://www.onvif.org/ver10/display/wsdl", "Layout", this.layoutField, "http://www.onvif.org/ver10/schema", "Layout");
        writer.WriteAny(this.anyField);
    }

    /// <summary>
    /// Each case checks the namespace separately. A match with the wrong namespace breaks to the
    /// Append below rather than returning false. For example, a Layout element in the schema
    /// namespace ends up in Any and leaves layoutField untouched.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        switch (reader.LocalName) {
            case "VideoOutput":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
                    this.videoOutputField = reader.ReadElementText();
                    return true;
                }
                break;
            case "Layout":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
                    this.layoutField = reader.ReadElementObject<Layout>(() => new Layout());
                    return true;
                }
                break;
        }
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }
}

/// <summary>
/// Response whose only member is the extension array, so the whole body round-trips through Any.
/// </summary>
[XmlRoot("SetLayoutResponse", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class SetLayoutResponse : XmlContract {
    
    private System.Xml.XmlElement[] anyField;
    
    [XmlAnyElement(Order=0)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public SetLayoutResponse() { }
    public SetLayoutResponse(System.Xml.XmlElement[] any) {
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteAny(this.anyField);
    }

    /// <summary>
    /// There are no named fields, so every child, whatever its name, is appended to Any and the
    /// method always returns true.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }
}

/// <summary>
/// Asks for all pane configurations of one video output.
/// </summary>
[XmlRoot("GetPaneConfigurations", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class GetPaneConfigurationsRequest : XmlContract {
    
    private string videoOutputField;
    
    private System.Xml.XmlElement[] anyField;
    
    [XmlElement(Order=0)]
    public string VideoOutput {
        get {
            return this.videoOutputField;
        }
        set {
            this.videoOutputField = value;
        }
    }

    [XmlAnyElement(Order=1)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public GetPaneConfigurationsRequest() { }
    public GetPaneConfigurationsRequest(string videoOutput, System.Xml.XmlElement[] any) {
        this.videoOutputField = videoOutput;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "VideoOutput", this.videoOutputField);
        writer.WriteAny(this.anyField);
    }

    /// <summary>
    /// An if takes the place of the switch because there is one known element, but the behaviour is
    /// the same: a mismatched name or namespace goes to Any.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        if (reader.LocalName == "VideoOutput" && reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
            this.videoOutputField = reader.ReadElementText();
            return true;
        }
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }
}

/// <summary>
/// Response holding a list of PaneConfiguration objects and no Any array.
/// </summary>
[XmlRoot("GetPaneConfigurationsResponse", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class GetPaneConfigurationsResponse : XmlContract {
    
    private PaneConfiguration[] paneConfigurationField;
    
    [XmlElement("PaneConfiguration", Order=0)]
    public PaneConfiguration[] PaneConfiguration {
        get {
            return this.paneConfigurationField;
        }
        set {
            this.paneConfigurationField = value;
        }
    }

    public GetPaneConfigurationsResponse() { }
    public GetPaneConfigurationsResponse(PaneConfiguration[] paneConfiguration) {
        this.paneConfigurationField = paneConfiguration;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        // A null array writes no PaneConfiguration elements at all. Otherwise each entry becomes
        // its own sibling element, so an array of three produces three PaneConfiguration elements
        // in index order.
        if (this.paneConfigurationField != null) {
            for (int i = 0; i < this.paneConfigurationField.Length; i++) {
                writer.WriteElement("http://www.onvif.org/ver10/display/wsdl", "PaneConfiguration", this.paneConfigurationField[i], "http://www.onvif.org/ver10/schema", "PaneConfiguration");
            }
        }
    }

    /// <summary>
    /// Each matching element is appended, so repeated PaneConfiguration children build up the array
    /// in document order. Any other child makes this return false, because there is no Any array to
    /// hold it.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        if (reader.LocalName == "PaneConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
            reader.Append(ref this.paneConfigurationField, reader.ReadElementObject<PaneConfiguration>(() => new PaneConfiguration()));
            return true;
        }
        return false;
    }

    /// <summary>
    /// The array trimmed here is the PaneConfiguration list built by Append, not an Any array.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.paneConfigurationField);
    }
}

/// <summary>
/// Asks for a single pane, identified by the VideoOutput and Pane strings together.
/// </summary>
[XmlRoot("GetPaneConfiguration", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class GetPaneConfigurationRequest : XmlContract {
    
    private string videoOutputField;
    
    private string paneField;
    
    private System.Xml.XmlElement[] anyField;
    
    [XmlElement(Order=0)]
    public string VideoOutput {
        get {
            return this.videoOutputField;
        }
        set {
            this.videoOutputField = value;
        }
    }

    [XmlElement(Order=1)]
    public string Pane {
        get {
            return this.paneField;
        }
        set {
            this.paneField = value;
        }
    }

    [XmlAnyElement(Order=2)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public GetPaneConfigurationRequest() { }
    public GetPaneConfigurationRequest(string videoOutput, string pane, System.Xml.XmlElement[] any) {
        this.videoOutputField = videoOutput;
        this.paneField = pane;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "VideoOutput", this.videoOutputField);
        // Pane is written as a plain string element after VideoOutput, matching Order 1.
        writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "Pane", this.paneField);
        writer.WriteAny(this.anyField);
    }

    /// <summary>
    /// Two string cases share the same pattern. Each accepts only the display namespace, and
    /// anything else, including either name in another namespace, is appended to Any.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        switch (reader.LocalName) {
            case "VideoOutput":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
                    this.videoOutputField = reader.ReadElementText();
                    return true;
                }
                break;
            case "Pane":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
                    this.paneField = reader.ReadElementText();
                    return true;
                }
                break;
        }
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }
}

/// <summary>
/// Response carrying a single PaneConfiguration rather than an array, plus Any.
/// </summary>
[XmlRoot("GetPaneConfigurationResponse", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class GetPaneConfigurationResponse : XmlContract {
    
    private PaneConfiguration paneConfigurationField;
    
    private System.Xml.XmlElement[] anyField;
    
    [XmlElement(Order=0)]
    public PaneConfiguration PaneConfiguration {
        get {
            return this.paneConfigurationField;
        }
        set {
            this.paneConfigurationField = value;
        }
    }

    [XmlAnyElement(Order=1)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public GetPaneConfigurationResponse() { }
    public GetPaneConfigurationResponse(PaneConfiguration paneConfiguration, System.Xml.XmlElement[] any) {
        this.paneConfigurationField = paneConfiguration;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElement("http://www.onvif.org/ver10/display/wsdl", "PaneConfiguration", this.paneConfigurationField, "http://www.onvif.org/ver10/schema", "PaneConfiguration");
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        if (reader.LocalName == "PaneConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
            // A second PaneConfiguration element in the display namespace replaces the first
            // instead of being collected, so the last one read wins.
            this.paneConfigurationField = reader.ReadElementObject<PaneConfiguration>(() => new PaneConfiguration());
            return true;
        }
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }
}

/// <summary>
/// Replaces the pane configurations of one video output with a list. Like the plural response, it
/// has no Any array.
/// </summary>
[XmlRoot("SetPaneConfigurations", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class SetPaneConfigurationsRequest : XmlContract {
    
    private string videoOutputField;
    
    private PaneConfiguration[] paneConfigurationField;
    
    [XmlElement(Order=0)]
    public string VideoOutput {
        get {
            return this.videoOutputField;
        }
        set {
            this.videoOutputField = value;
        }
    }

    [XmlElement("PaneConfiguration", Order=1)]
    public PaneConfiguration[] PaneConfiguration {
        get {
            return this.paneConfigurationField;
        }
        set {
            this.paneConfigurationField = value;
        }
    }

    public SetPaneConfigurationsRequest() { }
    public SetPaneConfigurationsRequest(string videoOutput, PaneConfiguration[] paneConfiguration) {
        this.videoOutputField = videoOutput;
        this.paneConfigurationField = paneConfiguration;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "VideoOutput", this.videoOutputField);
        // The same null guard as the plural response: a null list writes only VideoOutput, and
        // each array entry becomes a separate element.
        if (this.paneConfigurationField != null) {
            for (int i = 0; i < this.paneConfigurationField.Length; i++) {
                writer.WriteElement("http://www.onvif.org/ver10/display/wsdl", "PaneConfiguration", this.paneConfigurationField[i], "http://www.onvif.org/ver10/schema", "PaneConfiguration");
            }
        }
    }

    /// <summary>
    /// Recognised elements are consumed and PaneConfiguration entries accumulate. Unlike the
    /// singular requests, an unmatched name or namespace reaches return false instead of being
    /// kept.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        switch (reader.LocalName) {
            case "VideoOutput":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
                    this.videoOutputField = reader.ReadElementText();
                    return true;
                }
                break;
            case "PaneConfiguration":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
                    reader.Append(ref this.paneConfigurationField, reader.ReadElementObject<PaneConfiguration>(() => new PaneConfiguration()));
                    return true;
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Trims the accumulated PaneConfiguration array once reading ends. VideoOutput needs no
    /// finishing step.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.paneConfigurationField);
    }
}

/// <summary>
/// Empty acknowledgement apart from the extension array, handled exactly like SetLayoutResponse.
/// </summary>
[XmlRoot("SetPaneConfigurationsResponse", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class SetPaneConfigurationsResponse : XmlContract {
    
    private System.Xml.XmlElement[] anyField;
    
    [XmlAnyElement(Order=0)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public SetPaneConfigurationsResponse() { }
    public SetPaneConfigurationsResponse(System.Xml.XmlElement[] any) {
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }
}

/// <summary>
/// Sets one pane's configuration on a video output. It holds a single PaneConfiguration object, not
/// an array, so it keeps an Any array for extras.
/// </summary>
[XmlRoot("SetPaneConfiguration", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class SetPaneConfigurationRequest : XmlContract {
    
    private string videoOutputField;
    
    private PaneConfiguration paneConfigurationField;
    
    private System.Xml.XmlElement[] anyField;
    
    [XmlElement(Order=0)]
    public string VideoOutput {
        get {
            return this.videoOutputField;
        }
        set {
            this.videoOutputField = value;
        }
    }

    [XmlElement(Order=1)]
    public PaneConfiguration PaneConfiguration {
        get {
            return this.paneConfigurationField;
        }
        set {
            this.paneConfigurationField = value;
        }
    }

    [XmlAnyElement(Order=2)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public SetPaneConfigurationRequest() { }
    public SetPaneConfigurationRequest(string videoOutput, PaneConfiguration paneConfiguration, System.Xml.XmlElement[] any) {
        this.videoOutputField = videoOutput;
        this.paneConfigurationField = paneConfiguration;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElementString("http://www.onvif.org/ver10/display/wsdl", "VideoOutput", this.videoOutputField);
        // The element name stays in the display namespace, while the second pair passed names
        // PaneConfiguration in the schema namespace, as in the response classes.
        writer.WriteElement("http://www.onvif.org/ver10/display/wsdl", "PaneConfiguration", this.paneConfigurationField, "http://www.onvif.org/ver10/schema", "PaneConfiguration");
        writer.WriteAny(this.anyField);
    }

    /// <summary>
    /// A repeated PaneConfiguration overwrites rather than appends, and unmatched children go to
    /// Any, so the method always returns true.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader) {
        switch (reader.LocalName) {
            case "VideoOutput":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
                    this.videoOutputField = reader.ReadElementText();
                    return true;
                }
                break;
            case "PaneConfiguration":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/display/wsdl") {
                    this.paneConfigurationField = reader.ReadElementObject<PaneConfiguration>(() => new PaneConfiguration());
                    return true;
                }
                break;
        }
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }
}

/// <summary>
/// Acknowledgement whose only content is the extension array. Every child is appended and trimmed
/// the same way as in the other acknowledgement responses.
/// </summary>
[XmlRoot("SetPaneConfigurationResponse", Namespace="http://www.onvif.org/ver10/display/wsdl")]
public class SetPaneConfigurationResponse : XmlContract {
    
    private System.Xml.XmlElement[] anyField;
    
    [XmlAnyElement(Order=0)]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public SetPaneConfigurationResponse() { }
    public SetPaneConfigurationResponse(System.Xml.XmlElement[] any) {
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }
}

/// <summary>
/// Internal, so it is visible only inside this assembly, and it adds nothing of its own beyond
/// forwarding the lookup.
/// </summary>
internal static class XmlTypeFactory {
    /// <summary>
    /// Passes the namespace and name unchanged to SharpOnvifCommon.Onvif.XmlTypeFactory.Create and
    /// returns whatever that call returns, including its result for names it does not know.
    /// </summary>
    public static SharpOnvifCommon.Xml.XmlContract Create(string ns, string name) {
        return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
    }
}
