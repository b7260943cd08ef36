/*
 * Describes a span of time of day with a required From, an optional Until, an optional Extension
 * and arbitrary attributes. Both times are DateTime fields marked with the XML time data type.
 * They are converted through the writer's ToTimeString on output and the reader's ToTime on input.
 * Because Until is a value type, the UntilSpecified flag records whether it is present: the writer
 * checks the flag and the reader sets it.
 */
namespace SharpOnvifClient.Schedule;

using System;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
public class TimePeriod : SharpOnvifCommon.Xml.XmlContract {
    
    private System.DateTime fromField;
    
    private System.DateTime untilField;
    
    /// <summary>
    /// Must be set to true whenever Until is assigned in code. Otherwise Until is silently left out
    /// of the output, because a DateTime cannot be null to signal absence.
    /// </summary>
    private bool untilFieldSpecified;
    
    private TimePeriodExtension extensionField;
    
    private System.Xml.XmlAttribute[] anyAttrField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="time")]
    public System.DateTime From {
        get {
            return this.fromField;
        }
        set {
            this.fromField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="time")]
    public System.DateTime Until {
        get {
            return this.untilField;
        }
        set {
            this.untilField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool UntilSpecified {
        get {
            return this.untilFieldSpecified;
        }
        set {
            this.untilFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public TimePeriodExtension Extension {
        get {
            return this.extensionField;
        }
        set {
            this.extensionField = value;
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

    protected override string XmlTypeName => "TimePeriod";
    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schedule/wsdl";

    /// <summary>
    /// Only the collected extra attributes are written, since this type declares no attributes of
    /// its own.
    /// </summary>
    protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer) {
        writer.WriteAnyAttributes(anyAttrField);
    }

    protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
        // From has no presence flag and is always written. A TimePeriod built without setting From
        // writes the default DateTime value passed through ToTimeString.
        writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "From", writer.ToTimeString(this.fromField));
        // If Until holds a value but UntilSpecified is false, the output contains only From and
        // Extension.
        if (this.untilFieldSpecified) {
            writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Until", writer.ToTimeString(this.untilField));
        }
        writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/schedule/wsdl", "TimePeriodExtension");
    }

    /// <summary>
    /// Every attribute is kept in AnyAttr, so this method always returns true.
    /// </summary>
    protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader) {
        reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
        switch (reader.LocalName) {
            case "From":
                if ((reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
                    break;
                }
                // The element text is converted with the reader's ToTime before it is stored.
                this.fromField = reader.ToTime(reader.ReadElementText());
                return true;
            case "Until":
                if ((reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
                    break;
                }
                this.untilField = reader.ToTime(reader.ReadElementText());
                // Setting the flag lets a read-then-write round trip keep Until. If the element is
                // absent, the flag keeps its prior value, which is false for a new instance.
                this.untilFieldSpecified = true;
                return true;
            case "Extension":
                if ((reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
                    break;
                }
                this.extensionField = reader.ReadElementObject(() => new TimePeriodExtension());
                return true;
        }
        return false;
    }

    /// <summary>
    /// AnyAttr is the only array filled through Append here, so it is the only one passed to Trim.
    /// </summary>
    protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
        reader.Trim(ref anyAttrField);
    }
}
