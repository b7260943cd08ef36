using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Response listing video encoder configurations compatible with the requested profile.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetCompatibleVideoEncoderConfigurationsResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetCompatibleVideoEncoderConfigurationsResponse : XmlContract {
		private SharpOnvifCommon.Onvif.VideoEncoderConfiguration[] configurationsField;
	
		[System.Xml.Serialization.XmlElementAttribute("Configurations", Order=0)]
		public SharpOnvifCommon.Onvif.VideoEncoderConfiguration[] Configurations {
			get {
				return this.configurationsField;
			}
			set {
				this.configurationsField = value;
			}
		}

		public GetCompatibleVideoEncoderConfigurationsResponse() {
		}

		public GetCompatibleVideoEncoderConfigurationsResponse(SharpOnvifCommon.Onvif.VideoEncoderConfiguration[] configurations) {
			configurationsField = configurations;
		}

		/// <summary>
		/// A null array writes no elements, so null and an empty array produce the same output.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (configurationsField != null)
			{
				foreach (var item in configurationsField)
				{
					writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", nameof(Configurations), item, "http://www.onvif.org/ver10/schema", nameof(SharpOnvifCommon.Onvif.VideoEncoderConfiguration));
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == nameof(Configurations) && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
			{
				// Each Configurations element read becomes one VideoEncoderConfiguration appended
				// in document order.
				reader.Append(ref configurationsField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.VideoEncoderConfiguration()));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Trims the array built by Append after reading completes.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref configurationsField);
		}
	}
}
