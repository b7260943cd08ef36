/*
 * Builds a paged schedule-list request with an optional Limit and a StartReference, serialized
 * into the schedule WSDL namespace. LimitSpecified decides whether Limit is written. The
 * two-argument constructor and reading a Limit element both set that flag. The parameterless
 * constructor leaves it false.
 */
namespace SharpOnvifClient.Schedule
{
	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetScheduleList", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetScheduleListRequest : XmlContract
	{
		private int limitField;
		/// <summary>
		/// Setting the Limit property does not change this flag, so the caller must set
		/// LimitSpecified as well for the value to be sent.
		/// </summary>
		private bool limitFieldSpecified;
		private string startReferenceField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public int Limit
		{
			get => this.limitField;
			set => this.limitField = value;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool LimitSpecified
		{
			get => this.limitFieldSpecified;
			set => this.limitFieldSpecified = value;
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string StartReference
		{
			get => this.startReferenceField;
			set => this.startReferenceField = value;
		}

		public GetScheduleListRequest() { }

		public GetScheduleListRequest(int limit, string startReference)
		{
			this.limitField = limit;
			this.limitFieldSpecified = true;
			this.startReferenceField = startReference;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// Example: a request made with the parameterless constructor, with Limit = 10 and
			// LimitSpecified untouched, writes only StartReference. A request made with the
			// two-argument constructor and limit 0 does write Limit, because the flag is true.
			if (this.limitFieldSpecified)
			{
				writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Limit", writer.ToXml(this.limitField));
			}

			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "StartReference", this.startReferenceField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "Limit" when (reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl"):
					// The text is converted by reader.ToInt32. The flag is set next to it so that
					// writing the object again puts Limit back out.
					this.limitField = reader.ToInt32(reader.ReadElementText());
					this.limitFieldSpecified = true;
					return true;

				case "StartReference" when (reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl"):
					this.startReferenceField = reader.ReadElementText();
					return true;
			}

			// Unmatched elements return false here rather than being passed to the base class.
			return false;
		}
	}
}
