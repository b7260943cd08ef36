/*
 * Request body for setting a schedule: a SetSchedule root element carrying one Schedule child.
 * That child is written from a single field and read back into it.
 */
namespace SharpOnvifClient.Schedule;

using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
[System.Xml.Serialization.XmlRootAttribute("SetSchedule", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
public class SetScheduleRequest : SharpOnvifCommon.Xml.XmlContract {
    
    private Schedule scheduleField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public Schedule Schedule {
        get {
            return this.scheduleField;
        }
        set {
            this.scheduleField = value;
        }
    }

    public SetScheduleRequest() {
    }
    
    public SetScheduleRequest(Schedule schedule) {
        this.scheduleField = schedule;
    }

    /// <summary>
    /// Writes the single child under the schedule namespace and passes the same namespace with the
    /// type name Schedule as the element's declared type.
    /// </summary>
    protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
        writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "Schedule", this.scheduleField, "http://www.onvif.org/ver10/schedule/wsdl", "Schedule");
    }

    protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
        // Only a Schedule element in the schedule namespace is consumed. Any other child returns
        // false and leaves the field unchanged, and a second matching element overwrites the
        // first.
        if ((reader.LocalName != "Schedule")
                    || (reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
            return false;
        }
        this.scheduleField = reader.ReadElementObject(() => new Schedule());
        return true;
    }
}
