/*
 * Body of the DeleteAnalyticsModules request: a configuration token and the names of the modules
 * to remove. Each name is written as its own text element after the token, and reading appends one
 * name per AnalyticsModuleName element found in the analytics namespace.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("DeleteAnalyticsModules", Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
	public class DeleteAnalyticsModulesRequest : XmlContract
	{
		private string configurationTokenField;

		private string[] analyticsModuleNameField;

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

		[XmlElement("AnalyticsModuleName", Order=1)]
		public string[] AnalyticsModuleName
		{
			get
			{
				return this.analyticsModuleNameField;
			}
			set
			{
				this.analyticsModuleNameField = value;
			}
		}

		public DeleteAnalyticsModulesRequest() {}

		public DeleteAnalyticsModulesRequest(string configurationToken,string[] analyticsModuleName)
		{
			this.configurationTokenField = configurationToken;
			this.analyticsModuleNameField = analyticsModuleName;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "ConfigurationToken", this.configurationTokenField);
			// A null name array writes only the token.
			if(this.analyticsModuleNameField != null)
			{
				for(int i = 0; i < this.analyticsModuleNameField.Length; i++)
				{
					// One AnalyticsModuleName element per entry; names are plain text, not Config
					// objects.
					writer.WriteElementString("http://www.onvif.org/ver20/analytics/wsdl", "AnalyticsModuleName", this.analyticsModuleNameField[i]);
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch(reader.LocalName)
			{
				case "ConfigurationToken":
					if(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl") break;
					this.configurationTokenField = reader.ReadElementText();
					return true;
				case "AnalyticsModuleName":
					// An element of this name from any other namespace is left unclaimed by
					// returning false.
					if(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl") break;
					// Appended in document order, so the array keeps the order the names were
					// read.
					reader.Append(ref this.analyticsModuleNameField, reader.ReadElementText());
					return true;
			}
			return false;
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.analyticsModuleNameField);
		}
	}
}
