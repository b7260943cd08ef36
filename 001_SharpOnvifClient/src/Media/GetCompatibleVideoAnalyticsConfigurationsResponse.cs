using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Response listing video analytics configurations compatible with the requested profile.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetCompatibleVideoAnalyticsConfigurationsResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetCompatibleVideoAnalyticsConfigurationsResponse : XmlContract {
		private SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration[] configurationsField;
	
		[System.Xml.Serialization.XmlElementAttribute("Configurations", Order=0)]
		public SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration[] Configurations {
			get {
				return this.configurationsField;
			}
			set {
				this.configurationsField = value;
			}
		}

		public GetCompatibleVideoAnalyticsConfigurationsResponse() {
		}

		public GetCompatibleVideoAnalyticsConfigurationsResponse(SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration[] configurations) {
			configurationsField = configurations;
		}

		/// <summary>
		/// A null array emits no elements, making null and empty indistinguishable in the XML.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (configurationsField != null)
			{
				foreach (var item in configurationsField)
				{
					writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", nameof(Configurations), item, "http://www.onvif.org/ver10/schema", nameof(SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration));
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == nameof(Configurations) && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
			{
				// Each Configurations element read becomes one VideoAnalyticsConfiguration
				// appended in document order.
				reader.Append(ref configurationsField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration()));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Trims the appended array once the whole response has been read.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref configurationsField);
		}
	}
}
