/*
 * Holds the GetRulesResponse, a list of rule configurations of type Config from the ver10 schema
 * namespace, each in a Rule element of the analytics namespace. Writing emits one Rule per entry
 * and skips the loop for a null array. Reading appends one Config per Rule element, and EndXmlRead
 * finishes with Trim.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetRulesResponse", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetRulesResponse : XmlContract
	{
		private Config[] ruleField;

		[XmlElement("Rule", Order = 0)]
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


		public GetRulesResponse()
		{
		}

		public GetRulesResponse(Config[] rule)
		{
			this.ruleField = rule;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (this.ruleField != null)
			{
				for (int i = 0; i < this.ruleField.Length; i++)
				{
					// The element name Rule is in the analytics namespace, while the type Config
					// is in the ver10 schema namespace.
					writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "Rule", this.ruleField[i], "http://www.onvif.org/ver10/schema", "Config");
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "Rule" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
			{
				reader.Append(ref this.ruleField, reader.ReadElementObject<Config>(() => new Config()));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Passes the array built up by ReadXmlElement to the reader's Trim.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.ruleField);
		}
	}
}
