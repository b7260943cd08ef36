using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Response listing audio source configurations compatible with the requested profile.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetCompatibleAudioSourceConfigurationsResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetCompatibleAudioSourceConfigurationsResponse : XmlContract {
		private SharpOnvifCommon.Onvif.AudioSourceConfiguration[] configurationsField;
	
		[System.Xml.Serialization.XmlElementAttribute("Configurations", Order=0)]
		public SharpOnvifCommon.Onvif.AudioSourceConfiguration[] Configurations {
			get {
				return this.configurationsField;
			}
			set {
				this.configurationsField = value;
			}
		}

		public GetCompatibleAudioSourceConfigurationsResponse() {
		}

		public GetCompatibleAudioSourceConfigurationsResponse(SharpOnvifCommon.Onvif.AudioSourceConfiguration[] configurations) {
			configurationsField = configurations;
		}

		/// <summary>
		/// A null array writes nothing, so an empty list and null look alike on the wire.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (configurationsField != null)
			{
				foreach (var item in configurationsField)
				{
					writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", nameof(Configurations), item, "http://www.onvif.org/ver10/schema", nameof(SharpOnvifCommon.Onvif.AudioSourceConfiguration));
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == nameof(Configurations) && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
			{
				// One Configurations element per call; items are appended in document order.
				reader.Append(ref configurationsField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.AudioSourceConfiguration()));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Trims the array grown by Append once reading has finished.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref configurationsField);
		}
	}
}
