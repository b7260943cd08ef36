/*
 * Builds and parses the GetAnalyticsModuleOptions request, which names a module type as a
 * qualified XML name together with a configuration token. WriteXmlContent emits Type before
 * ConfigurationToken, the order the Order values fix. ReadXmlElement accepts either child from the
 * analytics namespace and keeps the last value seen for each.
 */
using SharpOnvifCommon.Xml;
using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetAnalyticsModuleOptions", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetAnalyticsModuleOptionsRequest : XmlContract
	{
		/// <summary>
		/// Held as a qualified name, so it is written and read through the qualified-name helpers
		/// rather than as plain text.
		/// </summary>
		private XmlQualifiedName typeField;

		private string configurationTokenField;

		[XmlElement(Order = 0)]
		public XmlQualifiedName Type
		{
			get
			{
				return this.typeField;
			}
			set
			{
				this.typeField = value;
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


		public GetAnalyticsModuleOptionsRequest()
		{
		}

		public GetAnalyticsModuleOptionsRequest(XmlQualifiedName type, string configurationToken)
		{
			this.typeField = type;
			this.configurationTokenField = configurationToken;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// Both elements are written with no null check on either field.
			writer.WriteElementQualifiedName("http://www.onvif.org/ver20/analytics/wsdl", "Type", this.typeField);
			writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "ConfigurationToken", this.configurationTokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "Type":
					// A Type element from another namespace breaks out of the switch and returns
					// false, leaving the field unchanged.
					if (!(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
					{
						this.typeField = reader.ReadElementQualifiedName();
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
