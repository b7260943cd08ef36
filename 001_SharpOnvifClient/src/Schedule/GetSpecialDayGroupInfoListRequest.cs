/*
 * Builds a paged request for special-day-group info, with an optional Limit and a StartReference
 * in the schedule WSDL namespace. LimitSpecified decides whether Limit is written. The
 * two-argument constructor and reading a Limit element both set it to true. The parameterless
 * constructor leaves it false.
 */
namespace SharpOnvifClient.Schedule
{
	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetSpecialDayGroupInfoList", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetSpecialDayGroupInfoListRequest : XmlContract
	{
		private int limitField;
		/// <summary>
		/// Assigning Limit alone does not set this flag, so a Limit value is not sent unless
		/// LimitSpecified is also true.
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

		public GetSpecialDayGroupInfoListRequest() { }

		public GetSpecialDayGroupInfoListRequest(int limit, string startReference)
		{
			this.limitField = limit;
			this.limitFieldSpecified = true;
			this.startReferenceField = startReference;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (this.limitFieldSpecified)
			{
				// Example: with LimitSpecified false and Limit set to 25, only StartReference is
				// written. With the two-argument constructor and a limit of 0, Limit is written,
				// because the flag is true.
				writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Limit", writer.ToXml(this.limitField));
			}

			// StartReference is always handed to the writer, even when it is null.
			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "StartReference", this.startReferenceField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "Limit" when (reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl"):
					// The element text is converted with reader.ToInt32. The flag is raised here
					// as well, so writing the object again reproduces the Limit element.
					this.limitField = reader.ToInt32(reader.ReadElementText());
					this.limitFieldSpecified = true;
					return true;

				case "StartReference" when (reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl"):
					this.startReferenceField = reader.ReadElementText();
					return true;
			}

			// Unmatched elements return false instead of being passed to the base class.
			return false;
		}
	}
}
