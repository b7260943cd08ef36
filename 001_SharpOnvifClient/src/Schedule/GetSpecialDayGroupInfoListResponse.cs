/*
 * Holds one page of special-day-group info: a continuation reference and the SpecialDayGroupInfo
 * entries, in the schedule WSDL namespace. WriteXmlContent writes NextStartReference before the
 * entries, matching the Order values on the properties. On reading, each SpecialDayGroupInfo
 * element is parsed into a new object and appended in document order. EndXmlRead then passes the
 * array to reader.Trim.
 */
namespace SharpOnvifClient.Schedule
{
	using System;

	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetSpecialDayGroupInfoListResponse", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetSpecialDayGroupInfoListResponse : XmlContract
	{
		private string nextStartReferenceField;
		private SpecialDayGroupInfo[] specialDayGroupInfoField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string NextStartReference
		{
			get => this.nextStartReferenceField;
			set => this.nextStartReferenceField = value;
		}

		[System.Xml.Serialization.XmlElementAttribute("SpecialDayGroupInfo", Order=1)]
		public SpecialDayGroupInfo[] SpecialDayGroupInfo
		{
			get => this.specialDayGroupInfoField;
			set => this.specialDayGroupInfoField = value;
		}

		public GetSpecialDayGroupInfoListResponse() { }

		public GetSpecialDayGroupInfoListResponse(string nextStartReference, SpecialDayGroupInfo[] specialDayGroupInfo)
		{
			this.nextStartReferenceField = nextStartReference;
			this.specialDayGroupInfoField = specialDayGroupInfo;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// NextStartReference is passed to the writer even when it is null; how that appears in
			// the XML depends on the writer.
			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "NextStartReference", this.nextStartReferenceField);
			// A null array writes no SpecialDayGroupInfo elements, while NextStartReference above
			// it is still written.
			if (this.specialDayGroupInfoField != null)
			{
				foreach (var element in this.specialDayGroupInfoField)
				{
					writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroupInfo", element, "http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroupInfo");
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

				case "SpecialDayGroupInfo" when (reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl"):
					// Append takes the field by ref so it can swap in a longer array; for example,
					// two matching elements mean two calls and a two-item result.
					reader.Append(ref this.specialDayGroupInfoField, reader.ReadElementObject(() => new SpecialDayGroupInfo()));
					return true;
			}

			// Elements matching neither case are left to the base class.
			return base.ReadXmlElement(reader);
		}
		
		protected override void EndXmlRead(IXmlReader reader)
		{
			// After reading, the array goes to reader.Trim by ref and may be replaced.
			reader.Trim(ref this.specialDayGroupInfoField);
		}
	}
}
