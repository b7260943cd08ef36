/*
 * Builds and parses the DeleteRules message in the analytics namespace. The message carries one
 * configuration token and any number of rule names. WriteXmlContent emits the token first and then
 * one RuleName element per array entry, which matches the Order values on the properties. On
 * reading, ReadXmlElement grows the rule name array by one entry for each matching element, and
 * EndXmlRead then passes that array to the reader's Trim.
 */
using SharpOnvifCommon.Xml;
using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("DeleteRules", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class DeleteRulesRequest : XmlContract
	{
		private string configurationTokenField;

		/// <summary>
		/// Filled element by element during reading; Append is never called for it when no RuleName
		/// element arrives.
		/// </summary>
		private string[] ruleNameField;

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

		[XmlElement("RuleName", Order = 1)]
		public string[] RuleName
		{
			get
			{
				return this.ruleNameField;
			}
			set
			{
				this.ruleNameField = value;
			}
		}


		public DeleteRulesRequest()
		{
		}

		public DeleteRulesRequest(string configurationToken, string[] ruleName)
		{
			this.configurationTokenField = configurationToken;
			this.ruleNameField = ruleName;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "ConfigurationToken", this.configurationTokenField);
			// A null array skips the loop, so no RuleName element is written.
			if (this.ruleNameField != null)
			{
				for (int i = 0; i < this.ruleNameField.Length; i++)
				{
					writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "RuleName", this.ruleNameField[i]);
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "ConfigurationToken":
					// The double negation is a plain equality test. A ConfigurationToken from
					// another namespace breaks out of the switch and returns false.
					if (!(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
					{
						this.configurationTokenField = reader.ReadElementText();
						return true;
					}
					break;
				case "RuleName":
					if (!(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
					{
						// Each RuleName element adds one entry, so three elements give three
						// entries in document order.
						reader.Append<string>(ref this.ruleNameField, reader.ReadElementText());
						return true;
					}
					break;
			}
			return false;
		}

		/// <summary>
		/// Hands the array built by ReadXmlElement to the reader's Trim.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.ruleNameField);
		}
	}
}
