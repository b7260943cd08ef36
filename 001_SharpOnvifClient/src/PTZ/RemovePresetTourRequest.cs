/*
 * Carries the RemovePresetTour body: the profile token and the token of the preset tour, both
 * plain strings in the ptz wsdl namespace. Writing emits ProfileToken before PresetTourToken to
 * follow the Order values. Reading accepts the two in either order because each child is matched
 * on its own.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	/// <summary>
	/// Request structure for RemovePresetTour.
	/// </summary>
	[XmlRoot(ElementName="RemovePresetTour", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class RemovePresetTourRequest : XmlContract
	{
		
		private string profileTokenField;
		
		private string presetTourTokenField;
		
		/// <summary>
		/// A Profile may specify a PTZConfiguration.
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
		/// Reference token to the PresetTour to remove.
		/// </summary>
		[XmlElement(Order=1)]
		public string PresetTourToken
		{
			get
			{
				return this.presetTourTokenField;
			}
			set
			{
				this.presetTourTokenField = value;
			}
		}

		public RemovePresetTourRequest()
		{
		}
		
		public RemovePresetTourRequest(string profileToken, string presetTourToken)
		{
			this.profileTokenField = profileToken;
			this.presetTourTokenField = presetTourToken;
		}

		/// <summary>
		/// Both values go out as element text; no conversion is applied.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", this.profileTokenField);
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PresetTourToken", this.presetTourTokenField);
		}

		/// <summary>
		/// Both local name and namespace must match. An unmatched element returns false and leaves
		/// both fields untouched, and a duplicate element overwrites the value read before it.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.profileTokenField = reader.ReadElementText();
					return true;
				case "PresetTourToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.presetTourTokenField = reader.ReadElementText();
					return true;
			}

			return false;
		}
	}
}
