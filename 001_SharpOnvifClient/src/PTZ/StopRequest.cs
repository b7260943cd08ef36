/*
 * Models the PTZ Stop request body and serialises it by hand. WriteXmlContent always emits
 * ProfileToken, then PanTilt and Zoom only when their Specified flags are set, and ReadXmlElement
 * fills the same fields back from matching child elements. The flags are the state both paths
 * share, so a value read from XML is written back out, while a value set only through its property
 * stays unwritten.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.PTZ
{
	[XmlRootAttribute("Stop", Namespace = "http://www.onvif.org/ver20/ptz/wsdl", IsNullable = false)]
	public class StopRequest: XmlContract
	{
		private string profileTokenField;
		private bool panTiltField;
		/// <summary>
		/// Gates whether PanTilt is written; the PanTilt setter does not change it, so code using
		/// the default constructor must also set PanTiltSpecified.
		/// </summary>
		private bool panTiltFieldSpecified;
		private bool zoomField;
		private bool zoomFieldSpecified;
		[XmlElement(Order = 0)]
		public string ProfileToken
		{
			get
			{
				return profileTokenField;
			}
			set
			{
				profileTokenField = value;
			}
		}
		[XmlElement(Order = 1)]
		public bool PanTilt
		{
			get
			{
				return panTiltField;
			}
			set
			{
				panTiltField = value;
			}
		}
		[XmlIgnore()]
		public bool PanTiltSpecified
		{
			get
			{
				return panTiltFieldSpecified;
			}
			set
			{
				panTiltFieldSpecified = value;
			}
		}
		[XmlElement(Order = 2)]
		public bool Zoom
		{
			get
			{
				return zoomField;
			}
			set
			{
				zoomField = value;
			}
		}
		[XmlIgnore()]
		public bool ZoomSpecified
		{
			get
			{
				return zoomFieldSpecified;
			}
			set
			{
				zoomFieldSpecified = value;
			}
		}

		public StopRequest() { }
		/// <summary>
		/// Marks both flags as specified, so PanTilt and Zoom are written even when false; for
		/// example, (token, false, true) emits PanTilt false and Zoom true.
		/// </summary>
		public StopRequest(string profileToken, bool panTilt, bool zoom) {
			
			profileTokenField = profileToken;
			panTiltField = panTilt;
			panTiltFieldSpecified = true;
			zoomField = zoom;
			zoomFieldSpecified = true;
		
		}

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", profileTokenField);
            if (panTiltFieldSpecified) {
                writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PanTilt", writer.ToXml(panTiltField));
            }
            if (zoomFieldSpecified) {
                writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "Zoom", writer.ToXml(zoomField));
            }
        }

        /// <summary>
        /// Returns true only when both the local name and the PTZ namespace match; a Zoom element
        /// in another namespace falls through to false and leaves the field unchanged.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName) {
            case "ProfileToken": if (reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl") {
                profileTokenField = reader.ReadElementText();
                return true;
            } break;
            case "PanTilt": if (reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl") {
                panTiltField = reader.ToBoolean(reader.ReadElementText());
                panTiltFieldSpecified = true;
                return true;
            } break;
            case "Zoom": if (reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl") {
                zoomField = reader.ToBoolean(reader.ReadElementText());
                zoomFieldSpecified = true;
                return true;
            } break;
            }
            return false;
        }
	}
}
