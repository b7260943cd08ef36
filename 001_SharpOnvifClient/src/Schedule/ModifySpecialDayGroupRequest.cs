/*
 * Request wrapping a single SpecialDayGroup for a modify call. The group is written as one
 * SpecialDayGroup element, and when read back a matching element is parsed into a new
 * SpecialDayGroup instance.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlRoot("ModifySpecialDayGroup", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	public class ModifySpecialDayGroupRequest : XmlContract
	{
		private global::SharpOnvifClient.Schedule.SpecialDayGroup specialDayGroupField;

		[XmlElement(Order = 0)]
		public global::SharpOnvifClient.Schedule.SpecialDayGroup SpecialDayGroup
		{
			get
			{
				return specialDayGroupField;
			}
			set
			{
				specialDayGroupField = value;
			}
		}
		public ModifySpecialDayGroupRequest() {
		}
		
		public ModifySpecialDayGroupRequest(global::SharpOnvifClient.Schedule.SpecialDayGroup specialDayGroup) {
			this.specialDayGroupField = specialDayGroup;
		}
		protected override void WriteXmlContent(IXmlWriter writer) {
			// The element name and the type name are both SpecialDayGroup in the schedule
			// namespace.
			writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroup", this.specialDayGroupField, "http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroup");
		}
		protected override bool ReadXmlElement(IXmlReader reader) {
			if (reader.LocalName == "SpecialDayGroup"
							&& reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
			{
				// Only one group is held, so a repeated SpecialDayGroup element overwrites the
				// earlier one.
				this.specialDayGroupField = reader.ReadElementObject(() => new global::SharpOnvifClient.Schedule.SpecialDayGroup());
				return true;
			}
			return false;
		}
	}
}
