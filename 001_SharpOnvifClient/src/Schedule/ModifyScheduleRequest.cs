/*
 * Request wrapping a single Schedule object for a modify call. The schedule is written as one
 * Schedule element, and on reading a matching element is parsed into a fresh Schedule instance.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlRoot("ModifySchedule", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	public class ModifyScheduleRequest : XmlContract
	{
		private global::SharpOnvifClient.Schedule.Schedule scheduleField;

		[XmlElement(Order = 0)]
		public global::SharpOnvifClient.Schedule.Schedule Schedule
		{
			get
			{
				return scheduleField;
			}
			set
			{
				scheduleField = value;
			}
		}
		public ModifyScheduleRequest() {
		}
		
		public ModifyScheduleRequest(global::SharpOnvifClient.Schedule.Schedule schedule) {
			this.scheduleField = schedule;
		}
		protected override void WriteXmlContent(IXmlWriter writer) {
			// The last two arguments give the schema type written for the element: Schedule in the
			// schedule namespace.
			writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "Schedule", this.scheduleField, "http://www.onvif.org/ver10/schedule/wsdl", "Schedule");
		}
		protected override bool ReadXmlElement(IXmlReader reader) {
			if (reader.LocalName == "Schedule"
							&& reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
			{
				// A second Schedule element replaces the first rather than being collected.
				this.scheduleField = reader.ReadElementObject(() => new global::SharpOnvifClient.Schedule.Schedule());
				return true;
			}
			return false;
		}
	}
}
