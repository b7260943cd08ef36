using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Response listing audio output configurations compatible with the requested profile.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetCompatibleAudioOutputConfigurationsResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetCompatibleAudioOutputConfigurationsResponse : XmlContract {
		private SharpOnvifCommon.Onvif.AudioOutputConfiguration[] configurationsField;
	
		[System.Xml.Serialization.XmlElementAttribute("Configurations", Order=0)]
		public SharpOnvifCommon.Onvif.AudioOutputConfiguration[] Configurations {
			get {
				return this.configurationsField;
			}
			set {
				this.configurationsField = value;
			}
		}

		public GetCompatibleAudioOutputConfigurationsResponse() {
		}

		public GetCompatibleAudioOutputConfigurationsResponse(SharpOnvifCommon.Onvif.AudioOutputConfiguration[] configurations) {
			configurationsField = configurations;
		}

		/// <summary>
		/// A null array writes no Configurations elements at all, so null and empty produce the
		/// same XML.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (configurationsField != null)
			{
				foreach (var item in configurationsField)
				{
					// Each item goes out as a media-namespace Configurations element whose content
					// uses the schema-namespace AudioOutputConfiguration type.
					writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", nameof(Configurations), item, "http://www.onvif.org/ver10/schema", nameof(SharpOnvifCommon.Onvif.AudioOutputConfiguration));
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == nameof(Configurations) && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
			{
				// Called once per repeated Configurations element; each element read is appended,
				// so order in the XML is kept.
				reader.Append(ref configurationsField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.AudioOutputConfiguration()));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs after all elements are read, to trim the array that Append built up.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref configurationsField);
		}
	}
}
