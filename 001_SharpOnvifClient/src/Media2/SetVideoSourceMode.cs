/*
 * Models the SetVideoSourceMode exchange. The request carries two string tokens, one naming the
 * video source and one naming the mode. The response carries a single Reboot flag. All child
 * elements are written and read in the ver20 media namespace, and the Reboot value passes through
 * writer.ToXml on the way out and reader.ToBoolean on the way in.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2
{
	[XmlRoot("SetVideoSourceMode", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
	public class SetVideoSourceModeRequest : XmlContract
	{
		private string videoSourceTokenField;

		private string videoSourceModeTokenField;

		[XmlElement(Order = 0)]
		public string VideoSourceToken
		{
			get
			{
				return videoSourceTokenField;
			}
			set
			{
				videoSourceTokenField = value;
			}
		}

		[XmlElement(Order = 1)]
		public string VideoSourceModeToken
		{
			get
			{
				return videoSourceModeTokenField;
			}
			set
			{
				videoSourceModeTokenField = value;
			}
		}

		public SetVideoSourceModeRequest()
		{
		}

		public SetVideoSourceModeRequest(string videoSourceToken, string videoSourceModeToken)
		{
			videoSourceTokenField = videoSourceToken;
			videoSourceModeTokenField = videoSourceModeToken;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "VideoSourceToken", videoSourceTokenField);
			// VideoSourceModeToken always follows VideoSourceToken, matching the Order values 0
			// and 1 on the properties.
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "VideoSourceModeToken", videoSourceModeTokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// The switch on the local name, followed by a namespace check, routes each element to
			// its field. A match in another namespace breaks out and returns false. A repeated
			// token element overwrites the earlier value.
			switch (reader.LocalName)
			{
			case "VideoSourceToken":
				if (!(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
				{
					videoSourceTokenField = reader.ReadElementText();
					return true;
				}
				break;
			case "VideoSourceModeToken":
				if (!(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
				{
					videoSourceModeTokenField = reader.ReadElementText();
					return true;
				}
				break;
			}
			return false;
		}
	}

	[XmlRoot("SetVideoSourceModeResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class SetVideoSourceModeResponse : XmlContract
	{
		/// <summary>
		/// The field stays false unless a Reboot element in the media namespace is read, because
		/// bool fields default to false.
		/// </summary>
		private bool rebootField;

		[XmlElement(Order = 0)]
		public bool Reboot
		{
			get
			{
				return rebootField;
			}
			set
			{
				rebootField = value;
			}
		}

		public SetVideoSourceModeResponse()
		{
		}

		public SetVideoSourceModeResponse(bool reboot)
		{
			rebootField = reboot;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The bool is turned into element text by writer.ToXml first, and WriteElementString
			// is called for either value, true or false.
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Reboot", writer.ToXml(rebootField));
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "Reboot" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
			{
				// The element text is converted with reader.ToBoolean, the read-side partner of
				// the writer.ToXml call in WriteXmlContent. Any other element returns false and
				// leaves Reboot unchanged.
				rebootField = reader.ToBoolean(reader.ReadElementText());
				return true;
			}
			return false;
		}
	}
}
