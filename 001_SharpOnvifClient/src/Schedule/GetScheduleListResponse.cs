/*
 * Holds the reply to a paged schedule-list query: a continuation reference plus the Schedule
 * entries on this page, in the schedule WSDL namespace. WriteXmlContent writes NextStartReference
 * before the Schedule elements, which matches the Order values on the properties. On reading, each
 * Schedule element is parsed into a new Schedule and appended, and EndXmlRead then passes the
 * array to reader.Trim.
 */
namespace SharpOnvifClient.Schedule
{
	using System;

	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetScheduleListResponse", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetScheduleListResponse : XmlContract
	{
		private string nextStartReferenceField;
		private Schedule[] scheduleField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string NextStartReference
		{
			get => this.nextStartReferenceField;
			set => this.nextStartReferenceField = value;
		}

		[System.Xml.Serialization.XmlElementAttribute("Schedule", Order=1)]
		public Schedule[] Schedule
		{
			get => this.scheduleField;
			set => this.scheduleField = value;
		}

		public GetScheduleListResponse() { }

		public GetScheduleListResponse(string nextStartReference, Schedule[] schedule)
		{
			this.nextStartReferenceField = nextStartReference;
			this.scheduleField = schedule;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// NextStartReference is written whether or not it is null; the writer decides what a
			// null value produces.
			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "NextStartReference", this.nextStartReferenceField);
			// A null array writes no Schedule elements.
			if (this.scheduleField != null)
			{
				foreach (var element in this.scheduleField)
				{
					writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "Schedule", element, "http://www.onvif.org/ver10/schedule/wsdl", "Schedule");
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "NextStartReference" when (reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl"):
					this.nextStartReferenceField = reader.ReadElementText();
					return true;

				case "Schedule" when (reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl"):
					// Append takes the field by ref so it can grow the array; the elements are
					// added in the order they appear.
					reader.Append(ref this.scheduleField, reader.ReadElementObject(() => new Schedule()));
					return true;
			}

			return base.ReadXmlElement(reader);
		}
		
		protected override void EndXmlRead(IXmlReader reader)
		{
			// The collected array goes to reader.Trim by ref, so the field may be replaced.
			reader.Trim(ref this.scheduleField);
		}
	}
}
