/*
 * Defines XML contracts for analytics messages, each of which writes and reads its own XML through
 * overrides of the XmlContract hooks. On writing, attributes come first and then child elements,
 * in the order given by the serialization attributes. On reading, each hook handles one attribute
 * or child element. Repeated elements are collected with reader.Append, and EndXmlRead applies
 * reader.Trim to every collected array. MetadataInfo keeps unknown elements and attributes in its
 * Any arrays, while the request types return false for names they do not know.
 */
using System;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Analytics {
using System.Xml.Serialization;
using System.Xml;


/// <summary>
/// Attributes and child elements not matched by name are kept in AnyAttr and Any rather than
/// dropped, so they are written back out with the known members.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
public class MetadataInfo : XmlContract {
    
    private Frame sampleFrameField;
    
    private System.Xml.XmlElement[] anyField;
    
    private System.Xml.XmlQualifiedName typeField;

    private System.Xml.XmlAttribute[] anyAttrField;

    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public Frame SampleFrame
    {
        get
        {
            return this.sampleFrameField;
        }
        set
        {
            this.sampleFrameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
    public System.Xml.XmlElement[] Any
    {
        get
        {
            return this.anyField;
        }
        set
        {
            this.anyField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.Xml.XmlQualifiedName Type
    {
        get
        {
            return this.typeField;
        }
        set
        {
            this.typeField = value;
        }
    }

    [System.Xml.Serialization.XmlAnyAttributeAttribute()]
    public System.Xml.XmlAttribute[] AnyAttr
    {
        get
        {
            return this.anyAttrField;
        }
        set
        {
            this.anyAttrField = value;
        }
    }

    /// <summary>
    /// XmlTypeName and XmlTypeNamespace give this type's schema name; the request classes below do
    /// not override them.
    /// </summary>
    protected override string XmlTypeName {
        get {
            return "MetadataInfo";
        }
    }

    protected override string XmlTypeNamespace {
        get {
            return "http://www.onvif.org/ver20/analytics/wsdl";
        }
    }

    /// <summary>
    /// Type is written as an unqualified attribute, turned from a qualified name into text by the
    /// writer, and then any extra attributes follow.
    /// </summary>
    protected override void WriteXmlAttributes(IXmlWriter writer) {
        writer.WriteAttributeString(null, "Type", writer.QualifiedNameToString(this.typeField));
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        // SampleFrame is written in the analytics namespace but typed as Frame from the schema
        // namespace, and the Any elements always follow it, matching Order 0 and 1.
        writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "SampleFrame", this.sampleFrameField, "http://www.onvif.org/ver10/schema", "Frame");
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlAttribute(IXmlReader reader) {
        // Type is taken only when it has no namespace, so a namespaced Type attribute falls
        // through to AnyAttr. The method always returns true, so every attribute counts as
        // handled.
        if (reader.LocalName == "Type" && string.IsNullOrEmpty(reader.NamespaceUri)) { this.typeField = reader.ToQualifiedName(reader.AttributeValue); return true; }
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        // A SampleFrame in another namespace ends up in Any, and a second SampleFrame in this
        // namespace replaces the first.
        if (reader.LocalName == "SampleFrame" && reader.NamespaceUri == "http://www.onvif.org/ver20/analytics/wsdl") { this.sampleFrameField = reader.ReadElementObject(() => new Frame()); return true; }
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        // Both arrays grown by Append during reading are trimmed here, and a new Append-filled
        // field would need the same call.
        reader.Trim(ref this.anyField);
        reader.Trim(ref this.anyAttrField);
    }
}

/// <summary>
/// Carries one configuration token and zero or more AnalyticsModule elements, each a Config.
/// </summary>
[System.Xml.Serialization.XmlRootAttribute("ModifyAnalyticsModules", Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
public class ModifyAnalyticsModulesRequest : XmlContract {
    
    private string configurationTokenField;
    
    private Config[] analyticsModuleField;

    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string ConfigurationToken
    {
        get
        {
            return this.configurationTokenField;
        }
        set
        {
            this.configurationTokenField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AnalyticsModule", Order=1)]
    public Config[] AnalyticsModule
    {
        get
        {
            return this.analyticsModuleField;
        }
        set
        {
            this.analyticsModuleField = value;
        }
    }

    public ModifyAnalyticsModulesRequest() {
    }

    public ModifyAnalyticsModulesRequest(string configurationToken, Config[] analyticsModule)
    {
        this.configurationTokenField = configurationToken;
        this.analyticsModuleField = analyticsModule;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "ConfigurationToken", this.configurationTokenField);
        // A null array writes no AnalyticsModule elements. Otherwise one element is written per
        // item, so three modules produce three sibling elements.
        if ((this.analyticsModuleField != null)) {
            for (int i = 0; (i < this.analyticsModuleField.Length); i = (i + 1)) {
                writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "AnalyticsModule", this.analyticsModuleField[i], "http://www.onvif.org/ver10/schema", "Config");
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        switch (reader.LocalName) {
            // A ConfigurationToken or AnalyticsModule in another namespace, like any other name,
            // makes the method return false. A repeated ConfigurationToken overwrites the earlier
            // one.
            case "ConfigurationToken": if (reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl") { break; } this.configurationTokenField = reader.ReadElementText(); return true;
            case "AnalyticsModule": if (reader.NamespaceUri == "http://www.onvif.org/ver20/analytics/wsdl") { reader.Append(ref this.analyticsModuleField, reader.ReadElementObject(() => new Config())); return true; } break;
        }
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        // Only the module array is filled by Append, so only it is trimmed.
        reader.Trim(ref this.analyticsModuleField);
    }
}

/// <summary>
/// Declares no members, so it carries no data of its own; only its type and root name set it apart.
/// </summary>
[System.Xml.Serialization.XmlRootAttribute("ModifyAnalyticsModulesResponse", Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
public class ModifyAnalyticsModulesResponse : XmlContract {
}

/// <summary>
/// Follows the same layout and read and write rules as ModifyAnalyticsModulesRequest, with Rule
/// elements in place of AnalyticsModule.
/// </summary>
[System.Xml.Serialization.XmlRootAttribute("ModifyRules", Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
public class ModifyRulesRequest : XmlContract {
    
    private string configurationTokenField;
    
    private Config[] ruleField;

    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string ConfigurationToken
    {
        get
        {
            return this.configurationTokenField;
        }
        set
        {
            this.configurationTokenField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Rule", Order=1)]
    public Config[] Rule
    {
        get
        {
            return this.ruleField;
        }
        set
        {
            this.ruleField = value;
        }
    }

    public ModifyRulesRequest() {
    }

    public ModifyRulesRequest(string configurationToken, Config[] rule)
    {
        this.configurationTokenField = configurationToken;
        this.ruleField = rule;
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "ConfigurationToken", this.configurationTokenField);
        if ((this.ruleField != null)) {
            for (int i = 0; (i < this.ruleField.Length); i = (i + 1)) {
                writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "Rule", this.ruleField[i], "http://www.onvif.org/ver10/schema", "Config");
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        switch (reader.LocalName) {
            case "ConfigurationToken": if (reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl") { break; } this.configurationTokenField = reader.ReadElementText(); return true;
            case "Rule": if (reader.NamespaceUri == "http://www.onvif.org/ver20/analytics/wsdl") { reader.Append(ref this.ruleField, reader.ReadElementObject(() => new Config())); return true; } break;
        }
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.ruleField);
    }
}

/// <summary>
/// Like ModifyAnalyticsModulesResponse, it declares no members.
/// </summary>
[System.Xml.Serialization.XmlRootAttribute("ModifyRulesResponse", Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
public class ModifyRulesResponse : XmlContract {
}

/// <summary>
/// Gives this namespace its own XmlTypeFactory.Create, the call form the service clients use in
/// ResolveXmlType. It adds nothing and forwards every lookup to the shared SharpOnvifCommon.Onvif
/// factory.
/// </summary>
internal static class XmlTypeFactory {
    public static XmlContract Create(string ns, string name)
        => SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
}
}
