/*
 * Carries the tokens for a special-day-group info lookup. It writes one Token element per entry in
 * the schedule WSDL namespace and collects repeated Token elements back into the array.
 */
namespace SharpOnvifClient.Schedule
{
	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetSpecialDayGroupInfo", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetSpecialDayGroupInfoRequest : XmlContract
	{
		private string[] tokenField;

		[System.Xml.Serialization.XmlElementAttribute("Token", Order=0)]
		public string[] Token
		{
			get => this.tokenField;
			set => this.tokenField = value;
		}

		public GetSpecialDayGroupInfoRequest() { }

		public GetSpecialDayGroupInfoRequest(string[] token)
		{
			this.tokenField = token;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// A null array writes nothing; every entry of a non-null array is passed on, null ones
			// included.
			if (this.tokenField != null)
			{
				foreach (var element in this.tokenField)
				{
					writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Token", element);
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "Token" && reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl")
			{
				// The text of each Token is appended in document order, and the field is passed by
				// ref so Append can replace the array.
				reader.Append(ref this.tokenField, reader.ReadElementText());
				return true;
			}

			return base.ReadXmlElement(reader);
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.tokenField);
		}
	}
}
