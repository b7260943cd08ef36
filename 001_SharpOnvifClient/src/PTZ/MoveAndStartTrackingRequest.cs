namespace SharpOnvifClient.PTZ
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Onvif;
	using SharpOnvifCommon.Xml;
	
	
	/// <summary>
	/// Request structure for MoveAndStartTracking.
	/// </summary>
	[XmlRoot(ElementName="MoveAndStartTracking", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class MoveAndStartTrackingRequest : XmlContract
	{
		
		private string profileTokenField;
		
		private string presetTokenField;
		
		private GeoLocation geoLocationField;
		
		private PTZVector targetPositionField;
		
		private PTZSpeed speedField;
		
		private string objectIDField;
		
		private XmlElement[] anyField;
		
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
		/// Indicates the Preset which defines the target view state.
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
		
		/// <summary>
		/// Defines the target object by its Geo Location Coordinates.
		/// </summary>
		[XmlElement(Order=2)]
		public GeoLocation GeoLocation
		{
			get
			{
				return this.geoLocationField;
			}
			set
			{
				this.geoLocationField = value;
			}
		}
		
		/// <summary>
		/// Defines the target object by its position in the reference frame associated with the video source of the profile.
		/// </summary>
		[XmlElement(Order=3)]
		public PTZVector TargetPosition
		{
			get
			{
				return this.targetPositionField;
			}
			set
			{
				this.targetPositionField = value;
			}
		}
		
		/// <summary>
		/// Optional element allowing to include an optional speed in the request. If the element is omitted, the speed is
		/// taken from the profile.
		/// </summary>
		[XmlElement(Order=4)]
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
		
		/// <summary>
		/// Object identifier of the object that should be tracked.
		/// </summary>
		[XmlElement(Order=5, DataType="integer")]
		public string ObjectID
		{
			// ObjectID is kept as a string because the schema type is an unbounded integer, which
			// a fixed-width number could overflow.
			get
			{
				return this.objectIDField;
			}
			set
			{
				this.objectIDField = value;
			}
		}
		
		/// <summary>
		/// Extension point provided by the PTZ service WSDL
		/// </summary>
		[XmlAnyElement(Order=6)]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public MoveAndStartTrackingRequest()
		{
		}
		
		/// <summary>
		/// Target can be given by preset, geo location or position; the constructor does not check
		/// that only one is set.
		/// </summary>
		public MoveAndStartTrackingRequest(string profileToken, string presetToken, GeoLocation geoLocation, PTZVector targetPosition, PTZSpeed speed, string objectID, XmlElement[] any)
		{
			this.profileTokenField = profileToken;
			this.presetTokenField = presetToken;
			this.geoLocationField = geoLocation;
			this.targetPositionField = targetPosition;
			this.speedField = speed;
			this.objectIDField = objectID;
			this.anyField = any;
		}

		/// <summary>
		/// Write order follows the Order values 0 to 6; the extension elements must come last,
		/// after ObjectID.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", this.profileTokenField);
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PresetToken", this.presetTokenField);
			writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "GeoLocation", this.geoLocationField, "http://www.onvif.org/ver10/schema", "GeoLocation");
			writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "TargetPosition", this.targetPositionField, "http://www.onvif.org/ver10/schema", "PTZVector");
			writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Speed", this.speedField, "http://www.onvif.org/ver10/schema", "PTZSpeed");
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ObjectID", this.objectIDField);
			writer.WriteAny(this.anyField);
		}

		/// <summary>
		/// Unlike the other requests, every unknown element is kept rather than rejected, so
		/// extension content from the device survives a read and write round trip.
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
				case "GeoLocation" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.geoLocationField = reader.ReadElementObject(() => new GeoLocation());
					return true;
				case "TargetPosition" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.targetPositionField = reader.ReadElementObject(() => new PTZVector());
					return true;
				case "Speed" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.speedField = reader.ReadElementObject(() => new PTZSpeed());
					return true;
				case "ObjectID" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.objectIDField = reader.ReadElementText();
					return true;
				// Elements from other namespaces, or known names in the wrong namespace, also land
				// here and are collected into Any.
				default:
					reader.Append(ref this.anyField, reader.ReadAnyElement());
					return true;
			}
		}

		/// <summary>
		/// Runs once after all children are read, so the array grown by Append is trimmed only at
		/// the end.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.anyField);
		}
	}
}
