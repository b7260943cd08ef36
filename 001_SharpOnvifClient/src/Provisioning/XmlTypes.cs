/*
 * Defines the provisioning request and response bodies, each an XmlContract that writes its own
 * children in WriteXmlContent and reads them back one element at a time in ReadXmlElement. Move
 * requests carry a video source token, a direction enum converted through EnumXml, and a timeout
 * string, while the move responses have no content. The GetServiceCapabilities and GetUsage
 * responses each hold one nested contract, read with ReadElementObject. Every element uses the
 * provisioning namespace, and the read side returns false for any element whose namespace differs.
 */
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SharpOnvifClient.Provisioning
{
	#region SCHEMA TYPES :: GENERATED CODE

	[XmlRootAttribute("FocusMove", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl", IsNullable = false)]
	public class FocusMoveRequest: XmlContract
	{
		/// <summary>
		/// The video source token, which WriteXmlContent writes without any null check.
		/// </summary>
		private string videoSourceField;
		private FocusDirection directionField;
		private string timeoutField;
		[XmlElement(Order = 0)]
		public string VideoSource
		{
			get
			{
				return videoSourceField;
			}
			set
			{
				videoSourceField = value;
			}
		}
		[XmlElement(Order = 1)]
		public FocusDirection Direction
		{
			get
			{
				return directionField;
			}
			set
			{
				directionField = value;
			}
		}
		/// <summary>
		/// DataType duration marks only the schema type. The value stays a plain string, such as
		/// PT10S, and is neither parsed nor validated here.
		/// </summary>
		[XmlElement(Order = 2, DataType = "duration")]
		public string Timeout
		{
			get
			{
				return timeoutField;
			}
			set
			{
				timeoutField = value;
			}
		}

		/// <summary>
		/// Leaves Direction at the enum's default value and both strings null, so a request sent
		/// as-is carries those values.
		/// </summary>
		public FocusMoveRequest() { }
		public FocusMoveRequest(string videoSource, FocusDirection direction, string timeout) {
			
			videoSourceField = videoSource;
			directionField = direction;
			
			timeoutField = timeout;
		
		}

        /// <summary>
        /// Writes the children in schema order (VideoSource, Direction, Timeout) to match the
        /// XmlElement Order values. Direction becomes its name through EnumXml.ToXml, which gives
        /// null for a value it does not name.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "VideoSource", videoSourceField);
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Direction", EnumXml.ToXml(directionField));
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Timeout", timeoutField);
        }

        /// <summary>
        /// Returns true only after consuming the element's text, when both the local name and the
        /// namespace match. Direction text other than Near, Far or Auto parses as Near, so a bad
        /// value is not rejected.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName) {
            case "VideoSource": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                videoSourceField = reader.ReadElementText();
                return true;
            } break;
            case "Direction": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                directionField = EnumXml.ParseFocusDirection(reader.ReadElementText());
                return true;
            } break;
            case "Timeout": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                timeoutField = reader.ReadElementText();
                return true;
            } break;
            }
            return false;
        }
	}

	/// <summary>
	/// A reply body with no fields or overrides, so nothing is read into it or written from it.
	/// </summary>
	[XmlRootAttribute("FocusMoveResponse", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl", IsNullable = false)]
	public class FocusMoveResponse: XmlContract
	{
		public FocusMoveResponse() { }
	}

	/// <summary>
	/// A request with no children, which the client sends as-is for the capability query.
	/// </summary>
	[XmlRootAttribute("GetServiceCapabilities", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl", IsNullable = false)]
	public class GetServiceCapabilitiesRequest: XmlContract
	{
		public GetServiceCapabilitiesRequest() { }
	}

	/// <summary>
	/// Holds one Capabilities contract, which is null until it is read or set.
	/// </summary>
	[XmlRootAttribute("GetServiceCapabilitiesResponse", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl", IsNullable = false)]
	public class GetServiceCapabilitiesResponse: XmlContract
	{
		private Capabilities capabilitiesField;
		[XmlElement(Order = 0)]
		public Capabilities Capabilities
		{
			get
			{
				return capabilitiesField;
			}
			set
			{
				capabilitiesField = value;
			}
		}

		public GetServiceCapabilitiesResponse() { }
		public GetServiceCapabilitiesResponse(Capabilities capabilities) {
			
			capabilitiesField = capabilities;
		
		}

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Writes the nested Capabilities contract under the provisioning namespace, passing
            // that same namespace and the type name for its type.
            writer.WriteElement("http://www.onvif.org/ver10/provisioning/wsdl", "Capabilities", capabilitiesField, "http://www.onvif.org/ver10/provisioning/wsdl", "Capabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName) {
            case "Capabilities": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                // Reads the nested element into a new Capabilities created by the lambda,
                // replacing any earlier value if the element repeats.
                capabilitiesField = reader.ReadElementObject<Capabilities>(() => new Capabilities()); 
                return true;
            } break;
            }
            return false;
        }
	}

	/// <summary>
	/// Carries only the video source token whose usage is queried, and the token is written without
	/// a null check.
	/// </summary>
	[XmlRootAttribute("GetUsage", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl", IsNullable = false)]
	public class GetUsageRequest: XmlContract
	{
		private string videoSourceField;
		[XmlElement(Order = 0)]
		public string VideoSource
		{
			get
			{
				return videoSourceField;
			}
			set
			{
				videoSourceField = value;
			}
		}

		public GetUsageRequest() { }
		/// <summary>
		/// Sets the only field, which the default constructor leaves null.
		/// </summary>
		public GetUsageRequest(string videoSource) {
			
			videoSourceField = videoSource;
		
		}

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "VideoSource", videoSourceField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName) {
            // Accepts VideoSource only in the provisioning namespace; any other child returns
            // false and is not consumed here.
            case "VideoSource": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                videoSourceField = reader.ReadElementText();
                return true;
            } break;
            }
            return false;
        }
	}

	[XmlRootAttribute("GetUsageResponse", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl", IsNullable = false)]
	public class GetUsageResponse: XmlContract
	{
		private Usage usageField;
		[XmlElement(Order = 0)]
		public Usage Usage
		{
			get
			{
				return usageField;
			}
			set
			{
				usageField = value;
			}
		}

		public GetUsageResponse() { }
		public GetUsageResponse(Usage usage) {
			
			usageField = usage;
		
		}

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Uses the same nesting pattern as the capabilities reply, this time for the Usage
            // contract.
            writer.WriteElement("http://www.onvif.org/ver10/provisioning/wsdl", "Usage", usageField, "http://www.onvif.org/ver10/provisioning/wsdl", "Usage");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName) {
            case "Usage": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                // A repeated Usage element overwrites the earlier one, so only the last one read
                // survives.
                usageField = reader.ReadElementObject<Usage>(() => new Usage()); 
                return true;
            } break;
            }
            return false;
        }
	}

	[XmlRootAttribute("PanMove", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl", IsNullable = false)]
	public class PanMoveRequest: XmlContract
	{
		private string videoSourceField;
		private PanDirection directionField;
		private string timeoutField;
		[XmlElement(Order = 0)]
		public string VideoSource
		{
			get
			{
				return videoSourceField;
			}
			set
			{
				videoSourceField = value;
			}
		}
		[XmlElement(Order = 1)]
		public PanDirection Direction
		{
			get
			{
				return directionField;
			}
			set
			{
				directionField = value;
			}
		}
		[XmlElement(Order = 2, DataType = "duration")]
		public string Timeout
		{
			get
			{
				return timeoutField;
			}
			set
			{
				timeoutField = value;
			}
		}

		public PanMoveRequest() { }
		/// <summary>
		/// Has the same layout as FocusMoveRequest, with PanDirection in place of FocusDirection,
		/// and stores the timeout unchanged.
		/// </summary>
		public PanMoveRequest(string videoSource, PanDirection direction, string timeout) {
			
			videoSourceField = videoSource;
			directionField = direction;
			
			timeoutField = timeout;
		
		}

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "VideoSource", videoSourceField);
            // EnumXml.ToXml names only Left and Right, so any other PanDirection value writes
            // null.
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Direction", EnumXml.ToXml(directionField));
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Timeout", timeoutField);
        }

        /// <summary>
        /// Consumes text for the three known children, and every other name or namespace returns
        /// false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName) {
            case "VideoSource": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                videoSourceField = reader.ReadElementText();
                return true;
            } break;
            case "Direction": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                // Unmatched direction text, including Up or any case variant of Right, reads as
                // Left.
                directionField = EnumXml.ParsePanDirection(reader.ReadElementText());
                return true;
            } break;
            case "Timeout": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                timeoutField = reader.ReadElementText();
                return true;
            } break;
            }
            return false;
        }
	}

	/// <summary>
	/// The content-free reply to PanMove, shaped like FocusMoveResponse.
	/// </summary>
	[XmlRootAttribute("PanMoveResponse", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl", IsNullable = false)]
	public class PanMoveResponse: XmlContract
	{
		public PanMoveResponse() { }
	}

	/// <summary>
	/// The roll variant of the move requests, whose direction names include Auto, as FocusMove's
	/// do.
	/// </summary>
	[XmlRootAttribute("RollMove", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl", IsNullable = false)]
	public class RollMoveRequest: XmlContract
	{
		private string videoSourceField;
		private RollDirection directionField;
		private string timeoutField;
		[XmlElement(Order = 0)]
		public string VideoSource
		{
			get
			{
				return videoSourceField;
			}
			set
			{
				videoSourceField = value;
			}
		}
		[XmlElement(Order = 1)]
		public RollDirection Direction
		{
			get
			{
				return directionField;
			}
			set
			{
				directionField = value;
			}
		}
		[XmlElement(Order = 2, DataType = "duration")]
		public string Timeout
		{
			get
			{
				return timeoutField;
			}
			set
			{
				timeoutField = value;
			}
		}

		/// <summary>
		/// Leaves Direction at its default enum value and both strings null.
		/// </summary>
		public RollMoveRequest() { }
		public RollMoveRequest(string videoSource, RollDirection direction, string timeout) {
			
			videoSourceField = videoSource;
			directionField = direction;
			
			timeoutField = timeout;
		
		}

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "VideoSource", videoSourceField);
            // Clockwise, Counterclockwise and Auto are named, and any other RollDirection value
            // writes null.
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Direction", EnumXml.ToXml(directionField));
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "Timeout", timeoutField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName) {
            case "VideoSource": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                videoSourceField = reader.ReadElementText();
                return true;
            } break;
            case "Direction": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                // Unknown text falls back to Clockwise, so a malformed reply is read as a real
                // direction.
                directionField = EnumXml.ParseRollDirection(reader.ReadElementText());
                return true;
            } break;
            case "Timeout": if (reader.NamespaceUri == "http://www.onvif.org/ver10/provisioning/wsdl") {
                timeoutField = reader.ReadElementText();
                return true;
            } break;
            }
            return false;
        }
	}

	/// <summary>
	/// The reply to RollMove, with no content of its own.
	/// </summary>
	[XmlRootAttribute("RollMoveResponse", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl", IsNullable = false)]
	public class RollMoveResponse: XmlContract
	{
		public RollMoveResponse() { }
	}

	#endregion
}
