/*
 * Holds the GetAnalyticsModulesResponse, a list of module configurations of type Config, one per
 * AnalyticsModule element. Writing loops over the array when it is not null. Reading appends one
 * Config per matching element, and EndXmlRead passes the array to Trim.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetAnalyticsModulesResponse", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetAnalyticsModulesResponse : XmlContract
	{
		private Config[] analyticsModuleField;

		[XmlElement("AnalyticsModule", Order = 0)]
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


		public GetAnalyticsModulesResponse()
		{
		}

		public GetAnalyticsModulesResponse(Config[] analyticsModule)
		{
			this.analyticsModuleField = analyticsModule;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (this.analyticsModuleField != null)
			{
				for (int i = 0; i < this.analyticsModuleField.Length; i++)
				{
					// The element is in the analytics namespace, while its type name Config is
					// given in the ver10 schema namespace; the two are set independently.
					writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "AnalyticsModule", this.analyticsModuleField[i], "http://www.onvif.org/ver10/schema", "Config");
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "AnalyticsModule" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
			{
				// Each matching element grows the array by one, in document order.
				reader.Append(ref this.analyticsModuleField, reader.ReadElementObject<Config>(() => new Config()));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Passes the array built by the appends above to Trim. When no AnalyticsModule element was
		/// read, Append was never called.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.analyticsModuleField);
		}
	}
}
