/*
 * Carries the tokens of the schedules to fetch in full. It writes one Token element per array
 * entry in the schedule WSDL namespace and gathers repeated Token elements back into the array
 * when read.
 */
namespace SharpOnvifClient.Schedule
{
	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetSchedules", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetSchedulesRequest : XmlContract
	{
		private string[] tokenField;

		[System.Xml.Serialization.XmlElementAttribute("Token", Order=0)]
		public string[] Token
		{
			get => this.tokenField;
			set => this.tokenField = value;
		}

		public GetSchedulesRequest() { }

		public GetSchedulesRequest(string[] token)
		{
			this.tokenField = token;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// A null array writes no Token elements; a non-null array writes each entry, including
			// any null ones.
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
				// Each Token's text is appended in document order; the field is passed by ref so
				// Append can replace the array.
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
