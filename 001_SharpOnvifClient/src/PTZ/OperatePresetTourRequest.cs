/*
 * Carries the OperatePresetTour body as ptz wsdl XML elements: a profile token, a preset tour
 * token and an operation value. Writing emits the three elements in Order 0 to 2 and converts the
 * operation to text through EnumXml. Reading parses that text back with the matching EnumXml
 * parser, so the two conversions have to agree on the text of every operation value.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Onvif;
	using SharpOnvifCommon.Xml;
	
	
	/// <summary>
	/// Request structure for OperatePresetTour.
	/// </summary>
	[XmlRoot(ElementName="OperatePresetTour", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class OperatePresetTourRequest : XmlContract
	{
		
		private string profileTokenField;
		
		private string presetTourTokenField;
		
		/// <summary>
		/// When no Operation element is read, this keeps its current value, which is the type's
		/// default for an instance built by the parameterless constructor.
		/// </summary>
		private PTZPresetTourOperation operationField;
		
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
		/// Indicates the selected Preset Tour.
		/// </summary>
		[XmlElement(Order=1)]
		public string PresetTourToken
		{
			get
			{
				return this.presetTourTokenField;
			}
			set
			{
				this.presetTourTokenField = value;
			}
		}
		
		/// <summary>
		/// Place holder for the operation requested.
		/// </summary>
		[XmlElement(Order=2)]
		public PTZPresetTourOperation Operation
		{
			get
			{
				return this.operationField;
			}
			set
			{
				this.operationField = value;
			}
		}

		public OperatePresetTourRequest()
		{
		}
		
		public OperatePresetTourRequest(string profileToken, string presetTourToken, PTZPresetTourOperation operation)
		{
			this.profileTokenField = profileToken;
			this.presetTourTokenField = presetTourToken;
			this.operationField = operation;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", this.profileTokenField);
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PresetTourToken", this.presetTourTokenField);
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "Operation", EnumXml.ToXml(this.operationField));
		}

		/// <summary>
		/// Matches each child by local name and namespace together and returns false for anything
		/// else, including a correctly named element under another namespace. Children may arrive
		/// in any order, and a repeated element replaces the earlier value.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.profileTokenField = reader.ReadElementText();
					return true;
				case "PresetTourToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.presetTourTokenField = reader.ReadElementText();
					return true;
				case "Operation" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.operationField = EnumXml.ParsePTZPresetTourOperation(reader.ReadElementText());
					return true;
			}

			return false;
		}
	}
}
