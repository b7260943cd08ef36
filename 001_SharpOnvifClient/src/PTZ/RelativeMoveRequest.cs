namespace SharpOnvifClient.PTZ
{
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Onvif;
	using SharpOnvifCommon.Xml;
	
	
	/// <summary>
	/// Request structure for RelativeMove.
	/// </summary>
	[XmlRoot(ElementName="RelativeMove", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class RelativeMoveRequest : XmlContract
	{
		
		private string profileTokenField;
		
		private PTZVector translationField;
		
		private PTZSpeed speedField;
		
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
		
		/// <summary>
		/// Translation relative to the current position of the pan/tilt/zoom unit.
		/// </summary>
		[XmlElement(Order=1)]
		public PTZVector Translation
		{
			get
			{
				return this.translationField;
			}
			set
			{
				this.translationField = value;
			}
		}
		
		/// <summary>
		/// Speed is an optional parameter that allows to define the speed of the Pan/Tilt/Zoom movement. If speed argument is
		/// omitted, the default speed set by the <a
		/// href="https://www.onvif.org/specs/srv/ptz/ONVIF-PTZ-Service-Spec.pdf#\%5B%7B\%22num\%22\%3A78\%2C\%22gen\%22\%3A0\%7D\%2C\%7B\%22name\%22\%3A\%22XYZ\%22\%7D\%2C83\%2C273\%2C0\%5D">SetConfiguration</a>
		/// command will be used.
		/// </summary>
		[XmlElement(Order=2)]
		public PTZSpeed Speed
		{
			get
			{
				return this.speedField;
			}
			set
			{
				this.speedField = value;
			}
		}

		public RelativeMoveRequest()
		{
		}
		
		/// <summary>
		/// Translation is relative to the current position, so sending the same request twice moves
		/// the camera twice.
		/// </summary>
		public RelativeMoveRequest(string profileToken, PTZVector translation, PTZSpeed speed)
		{
			this.profileTokenField = profileToken;
			this.translationField = translation;
			this.speedField = speed;
		}

		/// <summary>
		/// Speed is optional; when null it is left to the writer, and the device then uses the
		/// speed from its configuration.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", this.profileTokenField);
			writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Translation", this.translationField, "http://www.onvif.org/ver10/schema", "PTZVector");
			writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Speed", this.speedField, "http://www.onvif.org/ver10/schema", "PTZSpeed");
		}

		/// <summary>
		/// Returns false for unknown elements, so this request keeps no extension content.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.profileTokenField = reader.ReadElementText();
					return true;
				case "Translation" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.translationField = reader.ReadElementObject(() => new PTZVector());
					return true;
				case "Speed" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.speedField = reader.ReadElementObject(() => new PTZSpeed());
					return true;
			}

			return false;
		}
	}
}
