/*
 * Body of the CreateRules request: a configuration token followed by any number of Rule entries,
 * each a Config. WriteXmlContent writes the token first and then one element per rule, and
 * ReadXmlElement reads them back, matching only the analytics namespace.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("CreateRules", Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
	public class CreateRulesRequest : XmlContract
	{
		private string configurationTokenField;

		private Config[] ruleField;

		[XmlElement(Order=0)]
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

		[XmlElement("Rule", Order=1)]
		public Config[] Rule
		{
			get
			{
				return this.ruleField;
			}
			set
			{
				this.ruleField = value;
			}
		}

		public CreateRulesRequest() {}

		public CreateRulesRequest(string configurationToken,Config[] rule)
		{
			this.configurationTokenField = configurationToken;
			this.ruleField = rule;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "ConfigurationToken", this.configurationTokenField);
			// A null rule array sends only the token.
			if(this.ruleField != null)
			{
				for(int i = 0; i < this.ruleField.Length; i++)
				{
					// Each rule is written as its own Rule element, typed as Config from the
					// schema namespace.
					writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "Rule", this.ruleField[i], "http://www.onvif.org/ver10/schema", "Config");
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch(reader.LocalName)
			{
				case "ConfigurationToken":
					// A Rule or ConfigurationToken in another namespace falls to return false and
					// is not claimed.
					if(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl") break;
					this.configurationTokenField = reader.ReadElementText();
					return true;
				case "Rule":
					if(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl") break;
					// Each Rule child is appended, so three children give a three-entry array
					// before EndXmlRead passes it to Trim.
					reader.Append(ref this.ruleField, reader.ReadElementObject(() => new Config()));
					return true;
			}
			return false;
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.ruleField);
		}
	}
}
