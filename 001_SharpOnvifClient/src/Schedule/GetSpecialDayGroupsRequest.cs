/*
 * Request carrying a list of token strings in the schedule namespace. Each token is written as its
 * own Token element and read back one element at a time into the array.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlRoot("GetSpecialDayGroups", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetSpecialDayGroupsRequest : XmlContract
	{
		private string[] tokenField;

		[XmlElement("Token", Order = 0)]
		public string[] Token
		{
			get
			{
				return tokenField;
			}
			set
			{
				tokenField = value;
			}
		}
		public GetSpecialDayGroupsRequest() {
		}
		
		public GetSpecialDayGroupsRequest(string[] token) {
			this.tokenField = token;
		}
		/// <summary>
		/// A null or empty array writes no Token elements. For tokens {"a","b"}, two Token elements
		/// are written in array order.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer) {
			if (this.tokenField != null)
			{
				int count9 = this.tokenField.Length;
				for (int i10 = 0; i10 < count9; i10++)
				{
					writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Token", this.tokenField[i10]);
				}
			}
		}
		protected override bool ReadXmlElement(IXmlReader reader) {
			if (reader.LocalName == "Token"
							&& reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
			{
				// Repeated Token elements accumulate, so reading keeps every token that was sent.
				reader.Append(ref this.tokenField, reader.ReadElementText());
				return true;
			}
			return false;
		}
		protected override void EndXmlRead(IXmlReader reader)
		{
			// Finishes the array that Append built, after reading ends.
			reader.Trim(ref this.tokenField);
		}
	}
}
