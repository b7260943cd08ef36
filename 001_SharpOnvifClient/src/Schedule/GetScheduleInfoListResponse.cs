/*
 * Holds the reply to a paged schedule-info query: a continuation reference and the returned
 * ScheduleInfo entries, mapped to and from elements in the schedule WSDL namespace.
 * WriteXmlContent emits NextStartReference first and then one ScheduleInfo element per array item,
 * matching the Order values on the properties. When reading, each ScheduleInfo element is parsed
 * into a new ScheduleInfo and appended to the array, and EndXmlRead then hands that array to
 * reader.Trim.
 */
namespace SharpOnvifClient.Schedule
{
	using System;

	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetScheduleInfoListResponse", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetScheduleInfoListResponse : XmlContract
	{
		private string nextStartReferenceField;
		private ScheduleInfo[] scheduleInfoField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string NextStartReference
		{
			get => this.nextStartReferenceField;
			set => this.nextStartReferenceField = value;
		}

		[System.Xml.Serialization.XmlElementAttribute("ScheduleInfo", Order=1)]
		public ScheduleInfo[] ScheduleInfo
		{
			get => this.scheduleInfoField;
			set => this.scheduleInfoField = value;
		}

		public GetScheduleInfoListResponse() { }

		public GetScheduleInfoListResponse(string nextStartReference, ScheduleInfo[] scheduleInfo)
		{
			this.nextStartReferenceField = nextStartReference;
			this.scheduleInfoField = scheduleInfo;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// NextStartReference goes to the writer even when it is null, so how a missing
			// reference appears in the XML is up to the writer.
			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "NextStartReference", this.nextStartReferenceField);
			// A null array writes no ScheduleInfo elements, and the element that comes before it
			// is unaffected.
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
			switch (reader.LocalName)
			{
				case "NextStartReference" when (reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl"):
					this.nextStartReferenceField = reader.ReadElementText();
					return true;

				case "ScheduleInfo" when (reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl"):
					// The field is passed by ref so that Append can replace the array with a
					// longer one; three ScheduleInfo elements lead to three Append calls, in
					// document order.
					reader.Append(ref this.scheduleInfoField, reader.ReadElementObject(() => new ScheduleInfo()));
					return true;
			}

			// Any element that matches neither case is left to the base class.
			return base.ReadXmlElement(reader);
		}
		
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.scheduleInfoField);
		}
	}
}
