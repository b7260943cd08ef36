/*
 * Carries the single token of the schedule whose state is being requested, written as one Token
 * element in the schedule WSDL namespace and read back from it.
 */
namespace SharpOnvifClient.Schedule
{
	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetScheduleState", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetScheduleStateRequest : XmlContract
	{
		private string tokenField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string Token
		{
			get => this.tokenField;
			set => this.tokenField = value;
		}

		public GetScheduleStateRequest() { }

		public GetScheduleStateRequest(string token)
		{
			this.tokenField = token;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The token is written even when it is null; the writer decides what a null value
			// produces.
			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Token", this.tokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "Token" && reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl")
			{
				this.tokenField = reader.ReadElementText();
				return true;
			}

			// Any other element returns false without going to the base class.
			return false;
		}
	}
}
