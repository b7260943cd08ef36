/*
 * Holds the GetSupportedRulesResponse, one SupportedRules object from the ver10 schema namespace
 * wrapped in a SupportedRules element of the analytics namespace. Writing emits that element
 * without a null check, and reading builds the object through ReadElementObject.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetSupportedRulesResponse", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetSupportedRulesResponse : XmlContract
	{
		private SupportedRules supportedRulesField;

		[XmlElement(Order = 0)]
		public SupportedRules SupportedRules
		{
			get
			{
				return this.supportedRulesField;
			}
			set
			{
				this.supportedRulesField = value;
			}
		}


		public GetSupportedRulesResponse()
		{
		}

		public GetSupportedRulesResponse(SupportedRules supportedRules)
		{
			this.supportedRulesField = supportedRules;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The element and the type share the local name SupportedRules but sit in different
			// namespaces.
			writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "SupportedRules", this.supportedRulesField, "http://www.onvif.org/ver10/schema", "SupportedRules");
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "SupportedRules" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
			{
				// A repeated SupportedRules element replaces the stored object; nothing is
				// accumulated.
				this.supportedRulesField = reader.ReadElementObject<SupportedRules>(() => new SupportedRules());
				return true;
			}
			return false;
		}
	}
}
