/*
 * Holds the GetRuleOptionsResponse, a list of ConfigOptions entries carried in RuleOptions
 * elements. It follows the same array pattern as the module options response. Writing uses a
 * null-guarded loop, reading appends one entry per matching element, and EndXmlRead passes the
 * array to Trim.
 */
using SharpOnvifCommon.Xml;
using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetRuleOptionsResponse", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetRuleOptionsResponse : XmlContract
	{
		private ConfigOptions[] ruleOptionsField;

		[XmlElement("RuleOptions", Order = 0)]
		public ConfigOptions[] RuleOptions
		{
			get
			{
				return this.ruleOptionsField;
			}
			set
			{
				this.ruleOptionsField = value;
			}
		}


		public GetRuleOptionsResponse()
		{
		}

		public GetRuleOptionsResponse(ConfigOptions[] ruleOptions)
		{
			this.ruleOptionsField = ruleOptions;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (this.ruleOptionsField != null)
			{
				for (int i = 0; i < this.ruleOptionsField.Length; i++)
				{
					// The element name RuleOptions differs from the type name ConfigOptions, and
					// both are in the analytics namespace.
					writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "RuleOptions", this.ruleOptionsField[i], "http://www.onvif.org/ver20/analytics/wsdl", "ConfigOptions");
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "RuleOptions" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
			{
				// Each RuleOptions element grows the array by one, in document order.
				reader.Append(ref this.ruleOptionsField, reader.ReadElementObject<ConfigOptions>(() => new ConfigOptions()));
				return true;
			}
			return false;
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.ruleOptionsField);
		}
	}
}
