/*
 * Request body for setting a special day group: a SetSpecialDayGroup root element with exactly one
 * SpecialDayGroup child. The child is held in one field, written from it and read back into it.
 */
namespace SharpOnvifClient.Schedule;

using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
[System.Xml.Serialization.XmlRootAttribute("SetSpecialDayGroup", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
public class SetSpecialDayGroupRequest : SharpOnvifCommon.Xml.XmlContract {
    
    private SpecialDayGroup specialDayGroupField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public SpecialDayGroup SpecialDayGroup {
        get {
            return this.specialDayGroupField;
        }
        set {
            this.specialDayGroupField = value;
        }
    }

    public SetSpecialDayGroupRequest() {
    }
    
    public SetSpecialDayGroupRequest(SpecialDayGroup specialDayGroup) {
        this.specialDayGroupField = specialDayGroup;
    }

    /// <summary>
    /// Writes the group under the schedule namespace and declares its type as SpecialDayGroup in
    /// that same namespace.
    /// </summary>
    protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
        writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroup", this.specialDayGroupField, "http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroup");
    }

    protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
        // Both the local name and the namespace must match, otherwise this returns false and the
        // field is left as it was. A repeated matching element replaces the earlier value.
        if ((reader.LocalName != "SpecialDayGroup")
                    || (reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
            return false;
        }
        this.specialDayGroupField = reader.ReadElementObject(() => new SpecialDayGroup());
        return true;
    }
}
