/*
 * Reads and writes the doorcontrol service capabilities as XML attributes, keeping unknown
 * attributes and child elements so they survive a round trip. MaxLimit is always written.
 * MaxDoors, ClientSuppliedTokenSupported and DoorManagementSupported are written only when their
 * Specified flags are true, and reading any of them sets its flag. Every attribute or element that
 * matches no named field is appended to anyAttrField or anyField, and EndXmlRead trims both arrays
 * once reading is done.
 */
namespace SharpOnvifClient.DoorControl;

using System;
using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class ServiceCapabilities : XmlContract {
    
    /// <summary>
    /// Collects every child element that ReadXmlElement reads, whatever its name, and
    /// WriteXmlContent writes them back.
    /// </summary>
    private System.Xml.XmlElement[] anyField;
    
    /// <summary>
    /// MaxLimit has no Specified flag, so it is always written, as 0 when it was never set.
    /// </summary>
    private uint maxLimitField;
    
    private uint maxDoorsField;
    
    /// <summary>
    /// This flag gates whether MaxDoors is written. Reading a MaxDoors attribute sets it to true,
    /// while setting MaxDoors through its property leaves it unchanged. The two boolean
    /// capabilities below follow the same pattern.
    /// </summary>
    private bool maxDoorsFieldSpecified;
    
    private bool clientSuppliedTokenSupportedField;
    
    private bool clientSuppliedTokenSupportedFieldSpecified;
    
    private bool doorManagementSupportedField;
    
    private bool doorManagementSupportedFieldSpecified;
    
    /// <summary>
    /// Holds every attribute not mapped to a named field, including a known name that carries a
    /// namespace.
    /// </summary>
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
    public uint MaxLimit {
        get {
            return this.maxLimitField;
        }
        set {
            this.maxLimitField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public uint MaxDoors {
        get {
            return this.maxDoorsField;
        }
        set {
            this.maxDoorsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MaxDoorsSpecified {
        get {
            return this.maxDoorsFieldSpecified;
        }
        set {
            this.maxDoorsFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ClientSuppliedTokenSupported {
        get {
            return this.clientSuppliedTokenSupportedField;
        }
        set {
            this.clientSuppliedTokenSupportedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ClientSuppliedTokenSupportedSpecified {
        get {
            return this.clientSuppliedTokenSupportedFieldSpecified;
        }
        set {
            this.clientSuppliedTokenSupportedFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool DoorManagementSupported {
        get {
            return this.doorManagementSupportedField;
        }
        set {
            this.doorManagementSupportedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DoorManagementSupportedSpecified {
        get {
            return this.doorManagementSupportedFieldSpecified;
        }
        set {
            this.doorManagementSupportedFieldSpecified = value;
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

    #region XmlContract Members

    protected override string XmlTypeName {
        get { return "ServiceCapabilities"; }
    }

    protected override string XmlTypeNamespace {
        get { return "http://www.onvif.org/ver10/doorcontrol/wsdl"; }
    }

    protected override void WriteXmlAttributes(IXmlWriter writer) {
        // For example, with MaxLimit 10, MaxDoors 4 and all three Specified flags false, only
        // MaxLimit="10" is written, followed by any extra attributes.
        writer.WriteAttributeString(null, "MaxLimit", writer.ToXml(this.maxLimitField));
        // Callers that set MaxDoors must also set MaxDoorsSpecified to true, or the value is
        // dropped on output.
        if ((this.maxDoorsFieldSpecified == true)) {
            writer.WriteAttributeString(null, "MaxDoors", writer.ToXml(this.maxDoorsField));
        }
        if ((this.clientSuppliedTokenSupportedFieldSpecified == true)) {
            writer.WriteAttributeString(null, "ClientSuppliedTokenSupported", writer.ToXml(this.clientSuppliedTokenSupportedField));
        }
        if ((this.doorManagementSupportedFieldSpecified == true)) {
            writer.WriteAttributeString(null, "DoorManagementSupported", writer.ToXml(this.doorManagementSupportedField));
        }
        // The collected extra attributes are written after the named ones.
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlAttribute(IXmlReader reader) {
        // Each known name is accepted only when it has no namespace. A namespaced MaxDoors, for
        // instance, breaks out of the switch and is stored in anyAttrField instead.
        switch (reader.LocalName) {
            case "MaxLimit": {
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
							this.maxLimitField = reader.ToUInt32(reader.AttributeValue); 
                        return true;
                    }
                    break;
                }
            case "MaxDoors": {
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
							this.maxDoorsField = reader.ToUInt32(reader.AttributeValue); 
                            // Marking the value as specified here makes a read-then-write round
                            // trip emit MaxDoors again.
                            this.maxDoorsFieldSpecified = true;
                        return true;
                    }
                    break;
                }
            case "ClientSuppliedTokenSupported": {
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
							this.clientSuppliedTokenSupportedField = reader.ToBoolean(reader.AttributeValue); 
                            this.clientSuppliedTokenSupportedFieldSpecified = true;
                        return true;
                    }
                    break;
                }
            case "DoorManagementSupported": {
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
							this.doorManagementSupportedField = reader.ToBoolean(reader.AttributeValue); 
                            this.doorManagementSupportedFieldSpecified = true;
                        return true;
                    }
                    break;
                }
        }
        // Every attribute the switch did not claim lands here, so this method returns true for any
        // attribute.
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute() as XmlAttribute);
        return true;
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        // Any child element is appended regardless of its name or namespace, so this method
        // returns true for every element.
        reader.Append(ref this.anyField, reader.ReadAnyElement() as XmlElement);
        return true;
    }

    /// <summary>
    /// This runs after all Append calls for both arrays, and Trim takes each array by ref, so it
    /// may replace the reference.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
        reader.Trim(ref this.anyAttrField);
    }

    #endregion
}
