/*
 * Holds the SpecialDayGroupInfo entries returned for a token lookup, with no paging reference.
 * Each array item is written as one SpecialDayGroupInfo element in the schedule WSDL namespace. On
 * reading, each such element is parsed into a new object and appended, and EndXmlRead then hands
 * the array to reader.Trim.
 */
namespace SharpOnvifClient.Schedule
{
	using System;

	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetSpecialDayGroupInfoResponse", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetSpecialDayGroupInfoResponse : XmlContract
	{
		private SpecialDayGroupInfo[] specialDayGroupInfoField;

		[System.Xml.Serialization.XmlElementAttribute("SpecialDayGroupInfo", Order=0)]
		public SpecialDayGroupInfo[] SpecialDayGroupInfo
		{
			get => this.specialDayGroupInfoField;
			set => this.specialDayGroupInfoField = value;
		}

		public GetSpecialDayGroupInfoResponse() { }

		public GetSpecialDayGroupInfoResponse(SpecialDayGroupInfo[] specialDayGroupInfo)
		{
			this.specialDayGroupInfoField = specialDayGroupInfo;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// When the array is null, no elements are written and the content stays empty.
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
			if (reader.LocalName == "SpecialDayGroupInfo" && reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl")
			{
				// Each match creates its own SpecialDayGroupInfo, so entries never share an
				// instance; the field goes by ref so Append can grow the array.
				reader.Append(ref this.specialDayGroupInfoField, reader.ReadElementObject(() => new SpecialDayGroupInfo()));
				return true;
			}

			return base.ReadXmlElement(reader);
		}
		
		protected override void EndXmlRead(IXmlReader reader)
		{
			// Trim receives the finished array by ref, so the field may be replaced.
			reader.Trim(ref this.specialDayGroupInfoField);
		}
	}
}
