/*
 * Reads and writes a door's timing settings as six duration elements plus an optional Extension
 * element. Unknown attributes are kept for a round trip. The duration values stay strings from
 * input to output and are never parsed. Elements are written in a fixed order, and reading
 * dispatches on local name and then namespace. Every attribute, known or not, is appended to
 * anyAttrField, which EndXmlRead trims after reading finishes.
 */
namespace SharpOnvifClient.DoorControl;

using System;
using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class Timings : XmlContract {
    
    /// <summary>
    /// The six timing fields each hold the raw text of an xs:duration element, such as "PT5S". No
    /// code here parses or validates that text.
    /// </summary>
    private string releaseTimeField;
    
    private string openTimeField;
    
    private string extendedReleaseTimeField;
    
    private string delayTimeBeforeRelockField;
    
    private string extendedOpenTimeField;
    
    private string preAlarmTimeField;
    
    /// <summary>
    /// This optional nested object is rebuilt through ReadElementObject and written back as an
    /// Extension element.
    /// </summary>
    private TimingsExtension extensionField;
    
    /// <summary>
    /// Timings defines no named attributes, so this array receives every attribute read.
    /// </summary>
    private System.Xml.XmlAttribute[] anyAttrField;
    
    /// <summary>
    /// The duration DataType is schema metadata only, since the property type stays string and the
    /// text passes through unchanged.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="duration")]
    public string ReleaseTime {
        get {
            return this.releaseTimeField;
        }
        set {
            this.releaseTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="duration")]
    public string OpenTime {
        get {
            return this.openTimeField;
        }
        set {
            this.openTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2, DataType="duration")]
    public string ExtendedReleaseTime {
        get {
            return this.extendedReleaseTimeField;
        }
        set {
            this.extendedReleaseTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3, DataType="duration")]
    public string DelayTimeBeforeRelock {
        get {
            return this.delayTimeBeforeRelockField;
        }
        set {
            this.delayTimeBeforeRelockField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=4, DataType="duration")]
    public string ExtendedOpenTime {
        get {
            return this.extendedOpenTimeField;
        }
        set {
            this.extendedOpenTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=5, DataType="duration")]
    public string PreAlarmTime {
        get {
            return this.preAlarmTimeField;
        }
        set {
            this.preAlarmTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=6)]
    public TimingsExtension Extension {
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

    #region XmlContract Members

    protected override string XmlTypeName {
        get { return "Timings"; }
    }

    protected override string XmlTypeNamespace {
        get { return "http://www.onvif.org/ver10/doorcontrol/wsdl"; }
    }

    protected override void WriteXmlAttributes(IXmlWriter writer) {
        // Only the collected extra attributes are written, because the type has no named ones.
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    /// <summary>
    /// Elements are written in the fixed Order 0 to 6 given by the attributes, with ReleaseTime
    /// first and Extension last.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer) {
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "ReleaseTime", this.releaseTimeField);
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "OpenTime", this.openTimeField);
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "ExtendedReleaseTime", this.extendedReleaseTimeField);
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "DelayTimeBeforeRelock", this.delayTimeBeforeRelockField);
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "ExtendedOpenTime", this.extendedOpenTimeField);
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "PreAlarmTime", this.preAlarmTimeField);
        // The trailing pair names the TimingsExtension type, which matches the XmlTypeName and
        // XmlTypeNamespace that TimingsExtension reports.
        writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "TimingsExtension");
    }

    protected override bool ReadXmlAttribute(IXmlReader reader) {
        // Every attribute goes through ReadAnyAttribute and Append, so this method returns true
        // for any attribute.
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute() as XmlAttribute);
        return true;
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        // Dispatch is by local name first and namespace second. A ReleaseTime element in another
        // namespace breaks out of its case and the method returns false.
        switch (reader.LocalName) {
            case "ReleaseTime": {
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl")) {
							// The text is stored as read. A second ReleaseTime element overwrites
							// the first, and the other timing cases behave the same way.
							this.releaseTimeField = reader.ReadElementText(); 
                        return true;
                    }
                    break;
                }
            case "OpenTime": {
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl")) {
							this.openTimeField = reader.ReadElementText(); 
                        return true;
                    }
                    break;
                }
            case "ExtendedReleaseTime": {
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl")) {
							this.extendedReleaseTimeField = reader.ReadElementText(); 
                        return true;
                    }
                    break;
                }
            case "DelayTimeBeforeRelock": {
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl")) {
							this.delayTimeBeforeRelockField = reader.ReadElementText(); 
                        return true;
                    }
                    break;
                }
            case "ExtendedOpenTime": {
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl")) {
							this.extendedOpenTimeField = reader.ReadElementText(); 
                        return true;
                    }
                    break;
                }
            case "PreAlarmTime": {
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl")) {
							this.preAlarmTimeField = reader.ReadElementText(); 
                        return true;
                    }
                    break;
                }
            case "Extension": {
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl")) {
							// The lambda supplies the empty TimingsExtension that the reader fills
							// from the nested content.
							this.extensionField = ((TimingsExtension)(reader.ReadElementObject<TimingsExtension>(() => new TimingsExtension()))); 
                        return true;
                    }
                    break;
                }
        }
        // Returning false means no case consumed the element, which is also the result for any
        // name outside the seven known ones.
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        // Trim runs only after every Append on anyAttrField and takes the array by ref.
        reader.Trim(ref this.anyAttrField);
    }

    #endregion
}
