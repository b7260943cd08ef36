/*
 * Wraps one ScheduleState reply object, written and read as a single ScheduleState element in the
 * schedule WSDL namespace.
 */
namespace SharpOnvifClient.Schedule
{
	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetScheduleStateResponse", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetScheduleStateResponse : XmlContract
	{
		private ScheduleState scheduleStateField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public ScheduleState ScheduleState
		{
			get => this.scheduleStateField;
			set => this.scheduleStateField = value;
		}

		public GetScheduleStateResponse() { }

		public GetScheduleStateResponse(ScheduleState scheduleState)
		{
			this.scheduleStateField = scheduleState;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The last two arguments give the namespace and the type name ScheduleState for the
			// nested object; the field is passed even when it is null.
			writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "ScheduleState", this.scheduleStateField, "http://www.onvif.org/ver10/schedule/wsdl", "ScheduleState");
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "ScheduleState" && reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl")
			{
				// A fresh ScheduleState is built for the element and replaces any value read
				// earlier.
				this.scheduleStateField = reader.ReadElementObject(() => new ScheduleState());
				return true;
			}

			// Unmatched elements return false here rather than going to the base class.
			return false;
		}
	}
}
