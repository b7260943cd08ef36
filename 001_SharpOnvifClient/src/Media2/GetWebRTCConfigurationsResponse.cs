/*
 * Reply to GetWebRTCConfigurations holding a WebRTCConfiguration array. The property, the element
 * and the type all share the name WebRTCConfiguration. Each entry is written as its own element,
 * each incoming element is appended to the array, and EndXmlRead passes the array to Trim after
 * reading.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlRoot("GetWebRTCConfigurationsResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class GetWebRTCConfigurationsResponse : XmlContract
	{
		/// <remarks/>
		[XmlElement("WebRTCConfiguration", Order=0)]
		public WebRTCConfiguration[] WebRTCConfiguration
		{
			get
			{
				return this.webRTCConfigurationField;
			}
			set
			{
				this.webRTCConfigurationField = value;
			}
		}

		/// <remarks/>
		public GetWebRTCConfigurationsResponse()
		{
		}

		/// <remarks/>
		public GetWebRTCConfigurationsResponse(WebRTCConfiguration[] webRTCConfiguration)
		{
			this.webRTCConfigurationField = webRTCConfiguration;
		}

		/// <remarks/>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// No elements are written for a null or empty array; three entries yield three
			// WebRTCConfiguration siblings.
			if (this.webRTCConfigurationField != null)
			{
				for (int i = 0; i < this.webRTCConfigurationField.Length; i++)
				{
					writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "WebRTCConfiguration", this.webRTCConfigurationField[i], "http://www.onvif.org/ver20/media/wsdl", "WebRTCConfiguration");
				}
			}
		}

		/// <remarks/>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "WebRTCConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
			{
				// A new WebRTCConfiguration is built for each element and handed to Append, which
				// gets the field by ref so it can replace the array.
				reader.Append(ref this.webRTCConfigurationField, reader.ReadElementObject(() => new WebRTCConfiguration()));
				return true;
			}
			return false;
		}

		/// <remarks/>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.webRTCConfigurationField);
		}

		private WebRTCConfiguration[] webRTCConfigurationField;
	}

}
