/*
 * Holds the reply to a paged special day group query: a NextStartReference string plus an array of
 * SpecialDayGroup objects, all in the schedule WSDL namespace. Writing emits the reference first
 * and then one element per group. Reading takes child elements in whatever order they arrive, sets
 * the reference and appends each group to the array. EndXmlRead then hands the collected array to
 * Trim once every child has been read.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlRoot("GetSpecialDayGroupListResponse", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetSpecialDayGroupListResponse : XmlContract
	{
		private string nextStartReferenceField;

		private global::SharpOnvifClient.Schedule.SpecialDayGroup[] specialDayGroupField;

		[XmlElement(Order = 0)]
		public string NextStartReference
		{
			get
			{
				return nextStartReferenceField;
			}
			set
			{
				nextStartReferenceField = value;
			}
		}

		[XmlElement("SpecialDayGroup", Order = 1)]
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
		public GetSpecialDayGroupListResponse() {
		}
		
		public GetSpecialDayGroupListResponse(string nextStartReference, global::SharpOnvifClient.Schedule.SpecialDayGroup[] specialDayGroup) {
			this.nextStartReferenceField = nextStartReference;
			this.specialDayGroupField = specialDayGroup;
		}
		/// <summary>
		/// The reference is written before the groups, which matches Order 0 and 1 on the
		/// properties. A null group array writes no SpecialDayGroup elements. Otherwise each entry
		/// becomes its own sibling element, so three groups produce three SpecialDayGroup elements.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer) {
			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "NextStartReference", this.nextStartReferenceField);
			
			if (this.specialDayGroupField != null)
			{
				int count19 = this.specialDayGroupField.Length;
				for (int i20 = 0; i20 < count19; i20++)
				{
					writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroup", this.specialDayGroupField[i20], "http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroup");
				}
			}
		}
		/// <summary>
		/// The local name is checked first and the namespace second. A known name in another
		/// namespace falls through to return false, meaning the element is not consumed here. A
		/// repeated NextStartReference overwrites the earlier value.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader) {
			switch (reader.LocalName)
			{
				case "NextStartReference":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
				{
					this.nextStartReferenceField = reader.ReadElementText();
					return true;
				}
				break;
				
				case "SpecialDayGroup":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
				{
					// Each SpecialDayGroup element is parsed into a new instance and added to the
					// end of the array.
					reader.Append(ref this.specialDayGroupField, reader.ReadElementObject(() => new global::SharpOnvifClient.Schedule.SpecialDayGroup()));
					return true;
				}
				break;
			}
			return false;
		}
		/// <summary>
		/// Runs after all children are read and passes the array built by Append to Trim.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.specialDayGroupField);
		}
	}
}
