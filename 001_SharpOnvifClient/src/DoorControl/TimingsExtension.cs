/*
 * Holds the open-ended extension content of Timings, collecting every child element so it can be
 * written back unchanged. Each element read is appended to anyField, and EndXmlRead trims that
 * array once reading ends.
 */
namespace SharpOnvifClient.DoorControl;

using System;
using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class TimingsExtension : XmlContract {
    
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

    #region XmlContract Members

    protected override string XmlTypeName {
        get { return "TimingsExtension"; }
    }

    protected override string XmlTypeNamespace {
        get { return "http://www.onvif.org/ver10/doorcontrol/wsdl"; }
    }

    protected override void WriteXmlContent(IXmlWriter writer) {
        // The collected elements are written back exactly as they were read.
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        // Any element, whatever its name or namespace, is appended, so this method never returns
        // false.
        reader.Append(ref this.anyField, reader.ReadAnyElement() as XmlElement);
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.anyField);
    }

    #endregion
}
