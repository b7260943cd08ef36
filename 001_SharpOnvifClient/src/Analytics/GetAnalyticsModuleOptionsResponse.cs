/*
 * Holds the GetAnalyticsModuleOptionsResponse, a list of ConfigOptions entries, each carried in an
 * Options element. Writing emits one element per entry and skips the loop for a null array.
 * Reading builds each entry through ReadElementObject and appends it, and EndXmlRead hands the
 * finished array to Trim.
 */
using SharpOnvifCommon.Xml;
using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetAnalyticsModuleOptionsResponse", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetAnalyticsModuleOptionsResponse : XmlContract
	{
		private ConfigOptions[] optionsField;

		[XmlElement("Options", Order = 0)]
		public ConfigOptions[] Options
		{
			get
			{
				return this.optionsField;
			}
			set
			{
				this.optionsField = value;
			}
		}


		public GetAnalyticsModuleOptionsResponse()
		{
		}

		public GetAnalyticsModuleOptionsResponse(ConfigOptions[] options)
		{
			this.optionsField = options;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (this.optionsField != null)
			{
				for (int i = 0; i < this.optionsField.Length; i++)
				{
					// The last two arguments give the type name ConfigOptions in the analytics
					// namespace, set separately from the element name Options.
					writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "Options", this.optionsField[i], "http://www.onvif.org/ver20/analytics/wsdl", "ConfigOptions");
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "Options" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
			{
				// The lambda supplies the new ConfigOptions object that ReadElementObject fills
				// for this element, before it is appended.
				reader.Append(ref this.optionsField, reader.ReadElementObject<ConfigOptions>(() => new ConfigOptions()));
				return true;
			}
			return false;
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.optionsField);
		}
	}
}
