/*
 * Paging request for access profile info, with an optional Limit and an optional StartReference.
 * Because an int cannot be null, a separate flag records whether Limit should be sent. The
 * two-argument constructor and the reader set that flag, while the parameterless constructor
 * leaves it false. StartReference is written from its field without a flag.
 */
namespace SharpOnvifClient.AccessRules
{
    [System.Xml.Serialization.XmlRootAttribute("GetAccessProfileInfoList", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
	public class GetAccessProfileInfoListRequest : SharpOnvifCommon.Xml.XmlContract
	{
		private int limitField;
		/// <summary>
		/// While this flag is false, Limit is not written even if limitField holds a value. For
		/// example, Limit = 10 set through the property alone is not sent until LimitSpecified is
		/// also set to true.
		/// </summary>
		private bool limitFieldSpecified;

		private string? startReferenceField;
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public int Limit
		{
			get
			{
				return this.limitField;
			}
			set
			{
				this.limitField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public bool LimitSpecified
		{
			get
			{
				return this.limitFieldSpecified;
			}
			set
			{
				this.limitFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string? StartReference
		{
			get
			{
				return this.startReferenceField;
			}
			set
			{
				this.startReferenceField = value;
			}
		}

		public GetAccessProfileInfoListRequest()
		{
		}

		public GetAccessProfileInfoListRequest(int limit, string? startReference)
		{
			this.limitField = limit;
			this.limitFieldSpecified = true;
			this.startReferenceField = startReference;
		}

		protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
		{
			// The check is on the flag, not on the value, so a deliberate Limit of 0 is still
			// written.
			if (this.limitFieldSpecified)
			{
				// writer.ToXml turns the int into text before it is written as the element's
				// content.
				writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "Limit", writer.ToXml(this.limitField));
			}
			writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "StartReference", this.startReferenceField);
		}

		protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "Limit" when (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl"):
					// The text is parsed through reader.ToInt32 and then the flag is raised, so a
					// request read from XML writes Limit back out again.
					this.limitField = reader.ToInt32(reader.ReadElementText());
					this.limitFieldSpecified = true;
					return true;
				case "StartReference" when (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl"):
					this.startReferenceField = reader.ReadElementText();
					return true;
			}
			return false;
		}
	}
}
