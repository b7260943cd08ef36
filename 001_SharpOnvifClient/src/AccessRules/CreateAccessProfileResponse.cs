/*
 * Reply to a create call, carrying one Token string as the single child of a
 * CreateAccessProfileResponse root element. The token is written and read as plain text. Any other
 * child element is left unconsumed by returning false.
 */
namespace SharpOnvifClient.AccessRules
{
    [System.Xml.Serialization.XmlRootAttribute("CreateAccessProfileResponse", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
	public class CreateAccessProfileResponse : SharpOnvifCommon.Xml.XmlContract
	{
		private string tokenField;
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string Token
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

		public CreateAccessProfileResponse()
		{
		}

		public CreateAccessProfileResponse(string token)
		{
			this.tokenField = token;
		}

		protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "Token", this.tokenField);
		}

		protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			// If the reply repeats Token, the last one read wins.
			if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl")
			{
				this.tokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}
	}
}
