/*
 * Carries the SetPresetResponse body, a single PresetToken string in the ptz wsdl namespace,
 * written as element text and read back the same way.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	[XmlRoot(ElementName="SetPresetResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class SetPresetResponse : XmlContract
	{
		
		private string presetTokenField;
		
		/// <summary>
		/// A token to the Preset that was created or updated.
		/// </summary>
		[XmlElement(Order=0)]
		public string PresetToken
		{
			get
			{
				return this.presetTokenField;
			}
			set
			{
				this.presetTokenField = value;
			}
		}

		public SetPresetResponse()
		{
		}
		
		public SetPresetResponse(string presetToken)
		{
			this.presetTokenField = presetToken;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PresetToken", this.presetTokenField);
		}

		/// <summary>
		/// Consumes only PresetToken in the ptz wsdl namespace and returns false for anything else.
		/// If that element never appears, the token stays null for an instance built by the
		/// parameterless constructor.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "PresetToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
			{
				this.presetTokenField = reader.ReadElementText();
				return true;
			}

			return false;
		}
	}
}
