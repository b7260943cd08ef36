/*
 * Builds and parses the GetRules request, which carries just one configuration token. Writing
 * emits it as a ConfigurationToken element, and reading takes the text of a matching child.
 */
using SharpOnvifCommon.Xml;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetRules", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetRulesRequest : XmlContract
	{
		private string configurationTokenField;

		[XmlElement(Order = 0)]
		public string ConfigurationToken
		{
			get
			{
				return this.configurationTokenField;
			}
			set
			{
				this.configurationTokenField = value;
			}
		}


		public GetRulesRequest()
		{
		}

		public GetRulesRequest(string configurationToken)
		{
			this.configurationTokenField = configurationToken;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "ConfigurationToken", this.configurationTokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Requires both the ConfigurationToken name and the analytics namespace. Otherwise it
			// returns false and the field is left untouched.
			if (reader.LocalName == "ConfigurationToken" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
			{
				this.configurationTokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}
	}
}
