/*
 * Builds a paged special-day-group list request with an optional Limit and a StartReference,
 * serialized into the schedule WSDL namespace. LimitSpecified decides whether Limit is written.
 * The two-argument constructor and reading a Limit element both set the flag. The parameterless
 * constructor leaves it false.
 */
namespace SharpOnvifClient.Schedule
{
	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetSpecialDayGroupList", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetSpecialDayGroupListRequest : XmlContract
	{
		private int limitField;
		/// <summary>
		/// Changing the Limit property does not touch this flag, so callers must also set
		/// LimitSpecified for Limit to be written.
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

		public GetSpecialDayGroupListRequest() { }

		public GetSpecialDayGroupListRequest(int limit, string startReference)
		{
			this.limitField = limit;
			this.limitFieldSpecified = true;
			this.startReferenceField = startReference;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (this.limitFieldSpecified)
			{
				// Example: with the parameterless constructor and Limit = 5 but no flag set, only
				// StartReference is written. With the two-argument constructor and limit 0, Limit
				// is written, because the flag is true.
				writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Limit", writer.ToXml(this.limitField));
			}

			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "StartReference", this.startReferenceField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "Limit" when (reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl"):
					// The text is converted by reader.ToInt32, and the flag is set with it so that
					// writing the object again emits Limit.
					this.limitField = reader.ToInt32(reader.ReadElementText());
					this.limitFieldSpecified = true;
					return true;

				case "StartReference" when (reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl"):
					this.startReferenceField = reader.ReadElementText();
					return true;
			}

			// Any other element returns false without going to the base class.
			return false;
		}
	}
}
