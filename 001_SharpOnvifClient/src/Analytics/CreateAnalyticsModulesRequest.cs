/*
 * Body of the CreateAnalyticsModules request: a configuration token followed by any number of
 * AnalyticsModule entries, each a Config. WriteXmlContent writes the token and then one element
 * per module, and ReadXmlElement reads them back by name and namespace.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("CreateAnalyticsModules", Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
	public class CreateAnalyticsModulesRequest : XmlContract
	{
		private string configurationTokenField;

		private Config[] analyticsModuleField;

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

		[XmlElement("AnalyticsModule", Order=1)]
		public Config[] AnalyticsModule
		{
			get
			{
				return this.analyticsModuleField;
			}
			set
			{
				this.analyticsModuleField = value;
			}
		}

		public CreateAnalyticsModulesRequest() {}

		public CreateAnalyticsModulesRequest(string configurationToken,Config[] analyticsModule)
		{
			this.configurationTokenField = configurationToken;
			this.analyticsModuleField = analyticsModule;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// Written before the modules, matching the Order values on the properties.
			writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "ConfigurationToken", this.configurationTokenField);
			// A null array writes no AnalyticsModule elements; the token is still sent.
			if(this.analyticsModuleField != null)
			{
				for(int i = 0; i < this.analyticsModuleField.Length; i++)
				{
					// Each module becomes its own AnalyticsModule element in the analytics
					// namespace, typed as Config from the schema namespace.
					writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "AnalyticsModule", this.analyticsModuleField[i], "http://www.onvif.org/ver10/schema", "Config");
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch(reader.LocalName)
			{
				case "ConfigurationToken":
					// The same local name in any other namespace breaks out and ends in return
					// false, leaving the element unclaimed.
					if(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl") break;
					this.configurationTokenField = reader.ReadElementText();
					return true;
				case "AnalyticsModule":
					if(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl") break;
					// Each repeated element is appended, so two AnalyticsModule children give a
					// two-entry array.
					reader.Append(ref this.analyticsModuleField, reader.ReadElementObject(() => new Config()));
					return true;
			}
			return false;
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.analyticsModuleField);
		}
	}
}
