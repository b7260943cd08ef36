/*
 * Holds the ScheduleInfo entries that answer a schedule-info lookup, with no paging reference.
 * Each array item becomes one ScheduleInfo element in the schedule WSDL namespace. On reading, the
 * repeated elements are parsed and appended one at a time, and EndXmlRead then passes the
 * collected array to reader.Trim.
 */
namespace SharpOnvifClient.Schedule
{
	using System;

	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetScheduleInfoResponse", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetScheduleInfoResponse : XmlContract
	{
		private ScheduleInfo[] scheduleInfoField;

		[System.Xml.Serialization.XmlElementAttribute("ScheduleInfo", Order=0)]
		public ScheduleInfo[] ScheduleInfo
		{
			get => this.scheduleInfoField;
			set => this.scheduleInfoField = value;
		}

		public GetScheduleInfoResponse() { }

		public GetScheduleInfoResponse(ScheduleInfo[] scheduleInfo)
		{
			this.scheduleInfoField = scheduleInfo;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// When the array is null, no ScheduleInfo elements are written at all.
			if (this.scheduleInfoField != null)
			{
				foreach (var element in this.scheduleInfoField)
				{
					writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "ScheduleInfo", element, "http://www.onvif.org/ver10/schedule/wsdl", "ScheduleInfo");
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "ScheduleInfo" && reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl")
			{
				// A new ScheduleInfo instance is created for each matching element, so the entries
				// never share state with one another.
				reader.Append(ref this.scheduleInfoField, reader.ReadElementObject(() => new ScheduleInfo()));
				return true;
			}

			return base.ReadXmlElement(reader);
		}
		
		protected override void EndXmlRead(IXmlReader reader)
		{
			// The array built up by Append is handed to reader.Trim by ref, so Trim can replace
			// it.
			reader.Trim(ref this.scheduleInfoField);
		}
	}
}
