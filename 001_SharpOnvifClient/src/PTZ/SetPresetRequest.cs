namespace SharpOnvifClient.PTZ
{
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	/// <summary>
	/// Request structure for SetPreset.
	/// </summary>
	[XmlRoot(ElementName="SetPreset", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class SetPresetRequest : XmlContract
	{
		
		private string profileTokenField;
		
		private string presetNameField;
		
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
		/// A friendly name of the preset. If the preset name is empty then the Device should assign a default name.
		/// </summary>
		[XmlElement(Order=1)]
		public string PresetName
		{
			get
			{
				return this.presetNameField;
			}
			set
			{
				this.presetNameField = value;
			}
		}
		
		/// <summary>
		/// A optional token which indicates the preset, if already defined, be updated.
		/// </summary>
		[XmlElement(Order=2)]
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

		public SetPresetRequest()
		{
		}
		
		public SetPresetRequest(string profileToken, string presetName, string presetToken)
		{
			this.profileTokenField = profileToken;
			this.presetNameField = presetName;
			this.presetTokenField = presetToken;
		}

		/// <summary>
		/// Name and token are optional; an empty name lets the device choose one, and a given token
		/// updates that preset instead of making a new one.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", this.profileTokenField);
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PresetName", this.presetNameField);
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PresetToken", this.presetTokenField);
		}

		/// <summary>
		/// Unknown elements return false and are not kept.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.profileTokenField = reader.ReadElementText();
					return true;
				case "PresetName" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.presetNameField = reader.ReadElementText();
					return true;
				case "PresetToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.presetTokenField = reader.ReadElementText();
					return true;
			}

			return false;
		}
	}
}
