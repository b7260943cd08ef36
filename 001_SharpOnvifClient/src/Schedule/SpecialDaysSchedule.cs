/*
 * Ties a special day group, identified by GroupToken, to a list of time ranges, with an optional
 * Extension and arbitrary extra attributes. Writing emits GroupToken, then one TimeRange element
 * per array entry, then Extension. Reading accumulates each TimeRange with Append, assigns the
 * other known elements by name and namespace, and passes both collected arrays to Trim when
 * reading ends. None of its overrides calls the base implementation.
 */
namespace SharpOnvifClient.Schedule;

using System;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
public class SpecialDaysSchedule : SharpOnvifCommon.Xml.XmlContract {
    
    private string groupTokenField;
    
    /// <summary>
    /// Each entry maps to one TimeRange element. A null array and an empty array both write no
    /// TimeRange elements.
    /// </summary>
    private TimePeriod[] timeRangeField;
    
    private SpecialDaysScheduleExtension extensionField;
    
    private System.Xml.XmlAttribute[] anyAttrField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string GroupToken {
        get {
            return this.groupTokenField;
        }
        set {
            this.groupTokenField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TimeRange", Order=1)]
    public TimePeriod[] TimeRange {
        get {
            return this.timeRangeField;
        }
        set {
            this.timeRangeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public SpecialDaysScheduleExtension Extension {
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

    protected override string XmlTypeName => "SpecialDaysSchedule";
    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schedule/wsdl";

    /// <summary>
    /// Only the collected extra attributes are written, since this type declares no attributes of
    /// its own.
    /// </summary>
    protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer) {
        writer.WriteAnyAttributes(anyAttrField);
    }

    protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
        writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "GroupToken", this.groupTokenField);
        // Each entry becomes its own TimeRange element typed as TimePeriod, in array order. For
        // example, three entries produce three sibling TimeRange elements between GroupToken and
        // Extension.
        if ((this.timeRangeField != null)) {
            for (int i = 0; (i < this.timeRangeField.Length); i = (i + 1)) {
                writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "TimeRange", this.timeRangeField[i], "http://www.onvif.org/ver10/schedule/wsdl", "TimePeriod");
            }
        }
        writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/schedule/wsdl", "SpecialDaysScheduleExtension");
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
            case "GroupToken":
                if ((reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
                    break;
                }
                this.groupTokenField = reader.ReadElementText();
                return true;
            case "TimeRange":
                if ((reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
                    break;
                }
                // Single-valued fields are assigned and overwritten. Each TimeRange, by contrast,
                // is passed to Append with the array by reference, so two TimeRange children
                // accumulate two TimePeriod entries in document order.
                reader.Append(ref timeRangeField, reader.ReadElementObject(() => new TimePeriod()));
                return true;
            case "Extension":
                if ((reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
                    break;
                }
                this.extensionField = reader.ReadElementObject(() => new SpecialDaysScheduleExtension());
                return true;
        }
        return false;
    }

    /// <summary>
    /// Both arrays filled through Append are passed to Trim here. A new repeated element or
    /// attribute array needs the same pairing.
    /// </summary>
    protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
        reader.Trim(ref timeRangeField);
        reader.Trim(ref anyAttrField);
    }
}
