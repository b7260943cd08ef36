/*
 * Request body for deleting one access profile, serialised as a DeleteAccessProfile root element
 * whose only child is Token. The token is set through the constructor or the property and handled
 * as plain text in both directions. Unknown children make ReadXmlElement return false.
 */
namespace SharpOnvifClient.AccessRules
{
    [System.Xml.Serialization.XmlRootAttribute("DeleteAccessProfile", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
	public class DeleteAccessProfileRequest : SharpOnvifCommon.Xml.XmlContract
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
		public DeleteAccessProfileRequest()
		{
		}
		
		public DeleteAccessProfileRequest(string token)
		{
			this.tokenField = token;
		}

		protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "Token", this.tokenField);
		}

		protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl")
			{
				this.tokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}
	}
}
