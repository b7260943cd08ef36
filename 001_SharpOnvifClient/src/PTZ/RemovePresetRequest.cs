/*
 * Carries the RemovePreset body, a profile token and a preset token, as two string elements in the
 * ptz wsdl namespace. WriteXmlContent emits them in Order 0 then 1. ReadXmlElement takes them back
 * as text in any order, keyed by local name plus namespace.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	/// <summary>
	/// Request structure for RemovePreset.
	/// </summary>
	[XmlRoot(ElementName="RemovePreset", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class RemovePresetRequest : XmlContract
	{
		
		private string profileTokenField;
		
		private string presetTokenField;
		
		/// <summary>
		/// A mandatory reference to the profile.
		/// </summary>
		[XmlElement(Order=0)]
		public string ProfileToken
		{
			get
			{
				return this.profileTokenField;
			}
			set
			{
				this.profileTokenField = value;
			}
		}
		
		/// <summary>
		/// A mandatory reference to the preset.
		/// </summary>
		[XmlElement(Order=1)]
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

		public RemovePresetRequest()
		{
		}
		
		public RemovePresetRequest(string profileToken, string presetToken)
		{
			this.profileTokenField = profileToken;
			this.presetTokenField = presetToken;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", this.profileTokenField);
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PresetToken", this.presetTokenField);
		}

		/// <summary>
		/// Returns true once an element is consumed and false otherwise; for example, a PresetToken
		/// under the ver10 schema namespace is not matched and leaves the field unchanged. If
		/// PresetToken appears twice, the second text wins.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.profileTokenField = reader.ReadElementText();
					return true;
				case "PresetToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.presetTokenField = reader.ReadElementText();
					return true;
			}

			return false;
		}
	}
}
