/*
 * Holds the open extension content of a special days schedule as raw XML elements. Children are
 * read one at a time into Any and written back out through WriteAny.
 */
namespace SharpOnvifClient.Schedule;

using System;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
public class SpecialDaysScheduleExtension : SharpOnvifCommon.Xml.XmlContract {
    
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

    protected override string XmlTypeName => "SpecialDaysScheduleExtension";
    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schedule/wsdl";

    protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
        writer.WriteAny(anyField);
    }

    /// <summary>
    /// Accepts every child element whatever its name or namespace, so this always returns true. The
    /// accumulated array is passed to Trim once reading ends.
    /// </summary>
    protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
        reader.Append(ref anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
        reader.Trim(ref anyField);
    }
}
