using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Guaranteed encoder instance counts: TotalNumber is always present, while the JPEG, H264 and
	/// MPEG4 counts each carry a Specified flag saying whether they were sent.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetGuaranteedNumberOfVideoEncoderInstancesResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetGuaranteedNumberOfVideoEncoderInstancesResponse : XmlContract {
		private int totalNumberField;
		private int jPEGField;
		private bool jPEGFieldSpecified;
		private int h264Field;
		private bool h264FieldSpecified;
		private int mPEG4Field;
		private bool mPEG4FieldSpecified;
	
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public int TotalNumber {
			get {
				return this.totalNumberField;
			}
			set {
				this.totalNumberField = value;
			}
		}
	
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public int JPEG {
			get {
				return this.jPEGField;
			}
			set {
				this.jPEGField = value;
			}
		}
	
		/// <summary>
		/// The XmlIgnore on each Specified flag keeps it off the wire; it only decides whether the
		/// matching count is written.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool JPEGSpecified {
			get {
				return this.jPEGFieldSpecified;
			}
			set {
				this.jPEGFieldSpecified = value;
			}
		}
	
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public int H264 {
			get {
				return this.h264Field;
			}
			set {
				this.h264Field = value;
			}
		}
	
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool H264Specified {
			get {
				return this.h264FieldSpecified;
			}
			set {
				this.h264FieldSpecified = value;
			}
		}
	
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public int MPEG4 {
			get {
				return this.mPEG4Field;
			}
			set {
				this.mPEG4Field = value;
			}
		}
	
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool MPEG4Specified {
			get {
				return this.mPEG4FieldSpecified;
			}
			set {
				this.mPEG4FieldSpecified = value;
			}
		}

		public GetGuaranteedNumberOfVideoEncoderInstancesResponse() {
		}

		/// <summary>
		/// This constructor marks all three per-codec counts as specified, so all three are written
		/// even when a count is 0.
		/// </summary>
		public GetGuaranteedNumberOfVideoEncoderInstancesResponse(int totalNumber, int jPEG, int h264, int mPEG4) {
			totalNumberField = totalNumber;
			jPEGField = jPEG;
			jPEGFieldSpecified = true;
			h264Field = h264;
			h264FieldSpecified = true;
			mPEG4Field = mPEG4;
			mPEG4FieldSpecified = true;
		}

		/// <summary>
		/// Element order must follow the Order values: TotalNumber, then JPEG, H264 and MPEG4.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", nameof(TotalNumber), writer.ToXml(totalNumberField));
			// With the flag false the element is left out entirely, so an unset count is never
			// sent as 0.
			if (jPEGFieldSpecified)
			{
				writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", nameof(JPEG), writer.ToXml(jPEGField));
			}
			if (h264FieldSpecified)
			{
				writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", nameof(H264), writer.ToXml(h264Field));
			}
			if (mPEG4FieldSpecified)
			{
				writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", nameof(MPEG4), writer.ToXml(mPEG4Field));
			}
		}

		/// <summary>
		/// A missing optional count leaves its field at 0 and its Specified flag false; check the
		/// flag before trusting the value.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case nameof(TotalNumber):
					if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
					{
						// TotalNumber has no Specified flag, so if the element is absent it reads
						// as 0, the same as a real 0.
						totalNumberField = reader.ToInt32(reader.ReadElementText());
						return true;
					}
					break;
				case nameof(JPEG):
					if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
					{
						// Setting the flag together with the value means a later write sends the
						// count back unchanged.
						jPEGField = reader.ToInt32(reader.ReadElementText());
						jPEGFieldSpecified = true;
						return true;
					}
					break;
				case nameof(H264):
					if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
					{
						h264Field = reader.ToInt32(reader.ReadElementText());
						h264FieldSpecified = true;
						return true;
					}
					break;
				case nameof(MPEG4):
					if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
					{
						mPEG4Field = reader.ToInt32(reader.ReadElementText());
						mPEG4FieldSpecified = true;
						return true;
					}
					break;
			}
			return false;
		}
	}
}
