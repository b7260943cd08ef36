/*
 * Reply to GetVideoSourceConfigurations carrying a VideoSourceConfiguration array. Each entry
 * becomes a separate Configurations element on write. On read, each such element is built into a
 * new VideoSourceConfiguration and appended, and EndXmlRead hands the array to Trim once reading
 * ends.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlRoot("GetVideoSourceConfigurationsResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class GetVideoSourceConfigurationsResponse : XmlContract
	{
		/// <remarks/>
		[XmlElement("Configurations", Order=0)]
		public VideoSourceConfiguration[] Configurations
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
		public GetVideoSourceConfigurationsResponse()
		{
		}

		/// <remarks/>
		public GetVideoSourceConfigurationsResponse(VideoSourceConfiguration[] configurations)
		{
			this.configurationsField = configurations;
		}

		/// <remarks/>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// A null array and an empty array both produce no output; two entries produce two
			// Configurations siblings.
			if (this.configurationsField != null)
			{
				for (int i = 0; i < this.configurationsField.Length; i++)
				{
					writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configurations", this.configurationsField[i], "http://www.onvif.org/ver10/schema", "VideoSourceConfiguration");
				}
			}
		}

		/// <remarks/>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
			{
				// Append takes the field by ref so it may swap in a new array as items are added.
				reader.Append(ref this.configurationsField, reader.ReadElementObject(() => new VideoSourceConfiguration()));
				return true;
			}
			return false;
		}

		/// <remarks/>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.configurationsField);
		}

		private VideoSourceConfiguration[] configurationsField;
	}

}
