/*
 * Carries the video encoder configurations of a Media2 GetVideoEncoderConfigurations reply and
 * maps them to and from XML. On write, each array entry becomes its own Configurations element,
 * with no wrapping element around them. On read, each Configurations element is built into a new
 * object and appended to the array. EndXmlRead then passes that array to Trim once reading ends.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlRoot("GetVideoEncoderConfigurationsResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class GetVideoEncoderConfigurationsResponse : XmlContract
	{
		/// <remarks/>
		[XmlElement("Configurations", Order=0)]
		public VideoEncoder2Configuration[] Configurations
		{
			get
			{
				return this.configurationsField;
			}
			set
			{
				this.configurationsField = value;
			}
		}

		/// <remarks/>
		public GetVideoEncoderConfigurationsResponse()
		{
		}

		/// <remarks/>
		public GetVideoEncoderConfigurationsResponse(VideoEncoder2Configuration[] configurations)
		{
			this.configurationsField = configurations;
		}

		/// <remarks/>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// A null array writes nothing, and so does an empty one; an array of three entries
			// gives three sibling Configurations elements.
			if (this.configurationsField != null)
			{
				for (int i = 0; i < this.configurationsField.Length; i++)
				{
					// The element is named in the media namespace, while the last two arguments
					// give the schema namespace and the type name VideoEncoder2Configuration.
					writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configurations", this.configurationsField[i], "http://www.onvif.org/ver10/schema", "VideoEncoder2Configuration");
				}
			}
		}

		/// <remarks/>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
			{
				// The field is passed by ref so Append can replace the array as each item arrives;
				// a fresh VideoEncoder2Configuration is created for every element.
				reader.Append(ref this.configurationsField, reader.ReadElementObject(() => new VideoEncoder2Configuration()));
				return true;
			}
			return false;
		}

		/// <remarks/>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.configurationsField);
		}

		private VideoEncoder2Configuration[] configurationsField;
	}

}
