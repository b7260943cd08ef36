/*
 * Holds the full Schedule objects returned for a token lookup. Each array item is written as a
 * Schedule element in the schedule WSDL namespace. Reading appends a newly parsed Schedule for
 * each such element, and EndXmlRead then passes the array to reader.Trim.
 */
namespace SharpOnvifClient.Schedule
{
	using System;

	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetSchedulesResponse", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetSchedulesResponse : XmlContract
	{
		private Schedule[] scheduleField;

		[System.Xml.Serialization.XmlElementAttribute("Schedule", Order=0)]
		public Schedule[] Schedule
		{
			get => this.scheduleField;
			set => this.scheduleField = value;
		}

		public GetSchedulesResponse() { }

		public GetSchedulesResponse(Schedule[] schedule)
		{
			this.scheduleField = schedule;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// When the array is null, the content stays empty.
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
			if (reader.LocalName == "Schedule" && reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl")
			{
				// A new Schedule is created for each element, so separate entries never share an
				// instance.
				reader.Append(ref this.scheduleField, reader.ReadElementObject(() => new Schedule()));
				return true;
			}

			return base.ReadXmlElement(reader);
		}
		
		protected override void EndXmlRead(IXmlReader reader)
		{
			// Trim receives the field by ref after the elements have been appended, so it may
			// replace the array.
			reader.Trim(ref this.scheduleField);
		}
	}
}
