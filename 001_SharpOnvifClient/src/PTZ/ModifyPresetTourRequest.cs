/*
 * Carries the ModifyPresetTour body, a profile token plus a PresetTour object, and converts it to
 * and from XML in the ptz wsdl namespace. WriteXmlContent emits the two children in the order
 * given by their XmlElement Order values. ReadXmlElement is called once per child element and
 * matches each one by local name and namespace.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Onvif;
	using SharpOnvifCommon.Xml;
	
	
	/// <summary>
	/// Request structure for ModifyPresetTour.
	/// </summary>
	[XmlRoot(ElementName="ModifyPresetTour", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class ModifyPresetTourRequest : XmlContract
	{
		
		private string profileTokenField;
		
		private PresetTour presetTourField;
		
		/// <summary>
		/// A reference to the MediaProfile.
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
		
		[XmlElement(Order=1)]
		public PresetTour PresetTour
		{
			get
			{
				return this.presetTourField;
			}
			set
			{
				this.presetTourField = value;
			}
		}

		public ModifyPresetTourRequest()
		{
		}
		
		public ModifyPresetTourRequest(string profileToken, PresetTour presetTour)
		{
			this.profileTokenField = profileToken;
			this.presetTourField = presetTour;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", this.profileTokenField);
			writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PresetTour", this.presetTourField, "http://www.onvif.org/ver10/schema", "PresetTour");
		}

		/// <summary>
		/// Returns true only when the element was consumed; a ProfileToken under another namespace,
		/// such as the ver10 schema one, falls through to false. A repeated element overwrites the
		/// value read before it.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.profileTokenField = reader.ReadElementText();
					return true;
				case "PresetTour" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.presetTourField = reader.ReadElementObject(() => new PresetTour());
					return true;
			}

			return false;
		}
	}
}
