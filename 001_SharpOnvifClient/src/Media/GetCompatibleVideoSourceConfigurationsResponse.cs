using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Response listing video source configurations compatible with the requested profile.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetCompatibleVideoSourceConfigurationsResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetCompatibleVideoSourceConfigurationsResponse : XmlContract {
		private SharpOnvifCommon.Onvif.VideoSourceConfiguration[] configurationsField;
	
		[System.Xml.Serialization.XmlElementAttribute("Configurations", Order=0)]
		public SharpOnvifCommon.Onvif.VideoSourceConfiguration[] Configurations {
			get {
				return this.configurationsField;
			}
			set {
				this.configurationsField = value;
			}
		}

		public GetCompatibleVideoSourceConfigurationsResponse() {
		}

		public GetCompatibleVideoSourceConfigurationsResponse(SharpOnvifCommon.Onvif.VideoSourceConfiguration[] configurations) {
			configurationsField = configurations;
		}

		/// <summary>
		/// A null array writes nothing, so null and empty lists serialize identically.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (configurationsField != null)
			{
				foreach (var item in configurationsField)
				{
					writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", nameof(Configurations), item, "http://www.onvif.org/ver10/schema", nameof(SharpOnvifCommon.Onvif.VideoSourceConfiguration));
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == nameof(Configurations) && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
			{
				// Each Configurations element read becomes one VideoSourceConfiguration appended
				// in document order.
				reader.Append(ref configurationsField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.VideoSourceConfiguration()));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Trims the Append-built array once reading ends.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref configurationsField);
		}
	}
}
