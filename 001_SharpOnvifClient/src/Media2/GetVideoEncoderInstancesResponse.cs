/*
 * Reply to GetVideoEncoderInstances holding one EncoderInstanceInfo, written as a single Info
 * element and rebuilt from it.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlRoot("GetVideoEncoderInstancesResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class GetVideoEncoderInstancesResponse : XmlContract
	{
		/// <remarks/>
		[XmlElement(Order=0)]
		public EncoderInstanceInfo Info
		{
			get
			{
				return this.infoField;
			}
			set
			{
				this.infoField = value;
			}
		}

		/// <remarks/>
		public GetVideoEncoderInstancesResponse()
		{
		}

		/// <remarks/>
		public GetVideoEncoderInstancesResponse(EncoderInstanceInfo info)
		{
			this.infoField = info;
		}

		/// <remarks/>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// Unlike the configuration replies, both the element and its type name are in the
			// media namespace, not the schema one.
			writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Info", this.infoField, "http://www.onvif.org/ver20/media/wsdl", "EncoderInstanceInfo");
		}

		/// <remarks/>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "Info" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
			{
				// A new EncoderInstanceInfo is created for each Info element, so a repeated Info
				// replaces the earlier one rather than merging with it.
				this.infoField = reader.ReadElementObject(() => new EncoderInstanceInfo());
				return true;
			}
			return false;
		}

		private EncoderInstanceInfo infoField;
	}

}
