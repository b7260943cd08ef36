/*
 * Holds a reply made only of SpecialDayGroup objects in the schedule namespace. Writing emits one
 * element per array entry. Reading appends each matching element to the array, and EndXmlRead
 * passes the finished array to Trim.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlRoot("GetSpecialDayGroupsResponse", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetSpecialDayGroupsResponse : XmlContract
	{
		private global::SharpOnvifClient.Schedule.SpecialDayGroup[] specialDayGroupField;

		[XmlElement("SpecialDayGroup", Order = 0)]
		public global::SharpOnvifClient.Schedule.SpecialDayGroup[] SpecialDayGroup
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
		public GetSpecialDayGroupsResponse() {
		}
		
		public GetSpecialDayGroupsResponse(global::SharpOnvifClient.Schedule.SpecialDayGroup[] specialDayGroup) {
			this.specialDayGroupField = specialDayGroup;
		}
		/// <summary>
		/// A null array writes nothing. Each entry is written under the element name
		/// SpecialDayGroup with type SpecialDayGroup in the schedule namespace, so n entries give n
		/// sibling elements.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer) {
			if (this.specialDayGroupField != null)
			{
				int count9 = this.specialDayGroupField.Length;
				for (int i10 = 0; i10 < count9; i10++)
				{
					writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroup", this.specialDayGroupField[i10], "http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroup");
				}
			}
		}
		/// <summary>
		/// Only SpecialDayGroup elements in the schedule namespace are consumed. Any other name or
		/// namespace returns false and is left for the caller.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader) {
			if (reader.LocalName == "SpecialDayGroup"
							&& reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
			{
				// Groups are kept in document order, because each new instance is appended after
				// those already read.
				reader.Append(ref this.specialDayGroupField, reader.ReadElementObject(() => new global::SharpOnvifClient.Schedule.SpecialDayGroup()));
				return true;
			}
			return false;
		}
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.specialDayGroupField);
		}
	}
}
