/*
 * Builds and parses the GetSupportedAnalyticsModules request, whose content is one
 * ConfigurationToken element in the analytics namespace. Each write calls WriteElementString for
 * that element, and reading copies its text into the field.
 */
using SharpOnvifCommon.Xml;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetSupportedAnalyticsModules", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetSupportedAnalyticsModulesRequest : XmlContract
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


		public GetSupportedAnalyticsModulesRequest()
		{
		}

		public GetSupportedAnalyticsModulesRequest(string configurationToken)
		{
			this.configurationTokenField = configurationToken;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "ConfigurationToken", this.configurationTokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// A name or namespace that does not match returns false. A repeated matching element
			// overwrites the stored token.
			if (reader.LocalName == "ConfigurationToken" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
			{
				this.configurationTokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}
	}
}
