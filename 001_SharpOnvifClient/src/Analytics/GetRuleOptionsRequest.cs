/*
 * Builds and parses the GetRuleOptions request, which carries a rule type as a qualified XML name
 * and then a configuration token. Writing follows the Order values, putting RuleType before
 * ConfigurationToken. Reading matches each child by local name and analytics namespace, storing
 * the last value seen.
 */
using SharpOnvifCommon.Xml;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetRuleOptions", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetRuleOptionsRequest : XmlContract
	{
		/// <summary>
		/// Read with ReadElementQualifiedName and written with WriteElementQualifiedName, so it is
		/// never handled as raw text.
		/// </summary>
		private XmlQualifiedName ruleTypeField;

		private string configurationTokenField;

		[XmlElement(Order = 0)]
		public XmlQualifiedName RuleType
		{
			get
			{
				return this.ruleTypeField;
			}
			set
			{
				this.ruleTypeField = value;
			}
		}

		[XmlElement(Order = 1)]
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


		public GetRuleOptionsRequest()
		{
		}

		public GetRuleOptionsRequest(XmlQualifiedName ruleType, string configurationToken)
		{
			this.ruleTypeField = ruleType;
			this.configurationTokenField = configurationToken;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// Both elements are written unconditionally; no null check guards this call or the
			// next.
			writer.WriteElementQualifiedName("http://www.onvif.org/ver20/analytics/wsdl", "RuleType", this.ruleTypeField);
			writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "ConfigurationToken", this.configurationTokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				// Every case follows the same pattern: a matching name in a foreign namespace
				// breaks out and returns false.
				case "RuleType":
					if (!(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
					{
						this.ruleTypeField = reader.ReadElementQualifiedName();
						return true;
					}
					break;
				case "ConfigurationToken":
					if (!(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
					{
						this.configurationTokenField = reader.ReadElementText();
						return true;
					}
					break;
			}
			return false;
		}
	}
}
