/*
 * Holds the GetSupportedAnalyticsModulesResponse, a single SupportedAnalyticsModules object. The
 * element is in the analytics namespace, while its type name comes from the ver10 schema
 * namespace. Reading builds the object through ReadElementObject using a new instance from the
 * lambda.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetSupportedAnalyticsModulesResponse", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetSupportedAnalyticsModulesResponse : XmlContract
	{
		private SupportedAnalyticsModules supportedAnalyticsModulesField;

		[XmlElement(Order = 0)]
		public SupportedAnalyticsModules SupportedAnalyticsModules
		{
			get
			{
				return this.supportedAnalyticsModulesField;
			}
			set
			{
				this.supportedAnalyticsModulesField = value;
			}
		}


		public GetSupportedAnalyticsModulesResponse()
		{
		}

		public GetSupportedAnalyticsModulesResponse(SupportedAnalyticsModules supportedAnalyticsModules)
		{
			this.supportedAnalyticsModulesField = supportedAnalyticsModules;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The element and the type share the local name SupportedAnalyticsModules but sit in
			// different namespaces.
			writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "SupportedAnalyticsModules", this.supportedAnalyticsModulesField, "http://www.onvif.org/ver10/schema", "SupportedAnalyticsModules");
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "SupportedAnalyticsModules" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
			{
				// Only one object is kept; a second matching element replaces the first instead of
				// being appended.
				this.supportedAnalyticsModulesField = reader.ReadElementObject<SupportedAnalyticsModules>(() => new SupportedAnalyticsModules());
				return true;
			}
			return false;
		}
	}
}
