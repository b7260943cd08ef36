/*
 * Extends the special day group info with a Days text value, an optional Extension and any
 * unrecognized attributes, layered on top of the inherited XML handling. Most overrides call the
 * base first. Element reading is the exception: it tries its own two elements first and then hands
 * everything else to the base, so Name, Description and whatever DataEntity reads are still
 * handled. Attributes the base does not claim are kept in AnyAttr; they are collected with Append
 * during reading, and the array is passed to Trim once reading ends.
 */
namespace SharpOnvifClient.Schedule;

using System;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
public class SpecialDayGroup : SpecialDayGroupInfo {
    
    /// <summary>
    /// Days is stored as raw text, and nothing here parses or checks its contents.
    /// </summary>
    private string daysField;
    
    private SpecialDayGroupExtension extensionField;
    
    private System.Xml.XmlAttribute[] anyAttrField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string Days {
        get {
            return this.daysField;
        }
        set {
            this.daysField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public SpecialDayGroupExtension Extension {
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

    protected override string XmlTypeName => "SpecialDayGroup";
    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schedule/wsdl";

    /// <summary>
    /// Base attributes are written first, followed by the collected extra attributes.
    /// </summary>
    protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer) {
        base.WriteXmlAttributes(writer);
        writer.WriteAnyAttributes(anyAttrField);
    }

    /// <summary>
    /// Base content is written first, so the output order is DataEntity content, Name, Description,
    /// Days, then Extension, matching the inherited element order.
    /// </summary>
    protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
        base.WriteXmlContent(writer);
        writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Days", this.daysField);
        writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroupExtension");
    }

    /// <summary>
    /// Any attribute the base rejects is stored rather than dropped, so this method always returns
    /// true. A new known attribute must be checked before the Append call, or it will end up in
    /// AnyAttr.
    /// </summary>
    protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader) {
        if (base.ReadXmlAttribute(reader)) {
            return true;
        }
        reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <summary>
    /// A Days or Extension element from another namespace breaks out of the switch and is offered
    /// to the base like any other name. A false result means neither this class nor its bases
    /// consumed the element.
    /// </summary>
    protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
        switch (reader.LocalName) {
            case "Days":
                if ((reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
                    break;
                }
                this.daysField = reader.ReadElementText();
                return true;
            case "Extension":
                if ((reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
                    break;
                }
                this.extensionField = reader.ReadElementObject(() => new SpecialDayGroupExtension());
                return true;
        }
        if (base.ReadXmlElement(reader)) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Trim runs after the base has finished and after all attributes have been appended.
    /// </summary>
    protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
        base.EndXmlRead(reader);
        reader.Trim(ref anyAttrField);
    }
}
