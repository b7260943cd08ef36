/*
 * Holds the GetSupportedMetadataResponse, a list of MetadataInfo entries, each in an
 * AnalyticsModule element. The write loop is skipped for a null array. Reading appends one
 * MetadataInfo per matching element, and EndXmlRead passes the array to Trim.
 */
using SharpOnvifCommon.Xml;
using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetSupportedMetadataResponse", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetSupportedMetadataResponse : XmlContract
	{
		/// <summary>
		/// Named after the element rather than the type; the entries are MetadataInfo, not the
		/// Config used in GetAnalyticsModulesResponse.
		/// </summary>
		private MetadataInfo[] analyticsModuleField;

		[XmlElement("AnalyticsModule", Order = 0)]
		public MetadataInfo[] AnalyticsModule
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


		public GetSupportedMetadataResponse()
		{
		}

		public GetSupportedMetadataResponse(MetadataInfo[] analyticsModule)
		{
			this.analyticsModuleField = analyticsModule;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (this.analyticsModuleField != null)
			{
				for (int i = 0; i < this.analyticsModuleField.Length; i++)
				{
					// The type name MetadataInfo is given in the analytics namespace, unlike the
					// ver10 schema Config used by the module list.
					writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "AnalyticsModule", this.analyticsModuleField[i], "http://www.onvif.org/ver20/analytics/wsdl", "MetadataInfo");
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "AnalyticsModule" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
			{
				// Two AnalyticsModule elements in the input give a two-entry array in document
				// order.
				reader.Append(ref this.analyticsModuleField, reader.ReadElementObject<MetadataInfo>(() => new MetadataInfo()));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hands the array built by the appends to the reader's Trim.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.analyticsModuleField);
		}
	}
}
