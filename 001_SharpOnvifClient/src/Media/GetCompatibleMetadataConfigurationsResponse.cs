using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Response listing metadata configurations compatible with the requested profile.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetCompatibleMetadataConfigurationsResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetCompatibleMetadataConfigurationsResponse : XmlContract {
		private SharpOnvifCommon.Onvif.MetadataConfiguration[] configurationsField;
	
		[System.Xml.Serialization.XmlElementAttribute("Configurations", Order=0)]
		public SharpOnvifCommon.Onvif.MetadataConfiguration[] Configurations {
			get {
				return this.configurationsField;
			}
			set {
				this.configurationsField = value;
			}
		}

		public GetCompatibleMetadataConfigurationsResponse() {
		}

		public GetCompatibleMetadataConfigurationsResponse(SharpOnvifCommon.Onvif.MetadataConfiguration[] configurations) {
			configurationsField = configurations;
		}

		/// <summary>
		/// Nothing is written for a null array, so null and empty serialize the same way.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			if (configurationsField != null)
			{
				foreach (var item in configurationsField)
				{
					writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", nameof(Configurations), item, "http://www.onvif.org/ver10/schema", nameof(SharpOnvifCommon.Onvif.MetadataConfiguration));
				}
			}
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == nameof(Configurations) && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
			{
				// Each Configurations element becomes one MetadataConfiguration appended in the
				// order read.
				reader.Append(ref configurationsField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.MetadataConfiguration()));
				return true;
			}
			return false;
		}

		/// <summary>
		/// After the last element, trims the array that Append grew.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref configurationsField);
		}
	}
}
