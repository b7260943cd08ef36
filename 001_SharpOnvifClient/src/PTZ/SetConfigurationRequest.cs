/*
 * Carries the SetConfiguration body, a PTZConfiguration object and a ForcePersistence flag,
 * serialized under the ptz wsdl namespace. The configuration is written as a nested element whose
 * type is named from the ver10 schema namespace. The flag is written as text produced by the
 * writer's own bool conversion. Reading reverses both steps: it builds the configuration through a
 * factory lambda and parses the flag with the reader's ToBoolean.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Onvif;
	using SharpOnvifCommon.Xml;
	
	
	/// <summary>
	/// Request structure for SetConfiguration.
	/// </summary>
	[XmlRoot(ElementName="SetConfiguration", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class SetConfigurationRequest : XmlContract
	{
		
		private PTZConfiguration pTZConfigurationField;
		
		/// <summary>
		/// A bool cannot be absent. If no ForcePersistence element is read, it keeps its current
		/// value, which is false for an instance built by the parameterless constructor.
		/// </summary>
		private bool forcePersistenceField;
		
		/// <summary>
		/// A PTZConfiguration element to be set.
		/// </summary>
		[XmlElement(Order=0)]
		public PTZConfiguration PTZConfiguration
		{
			get
			{
				return this.pTZConfigurationField;
			}
			set
			{
				this.pTZConfigurationField = value;
			}
		}
		
		/// <summary>
		/// If set to true, the configuration will persist through reboot and power cycles.
		/// </summary>
		[XmlElement(Order=1)]
		public bool ForcePersistence
		{
			get
			{
				return this.forcePersistenceField;
			}
			set
			{
				this.forcePersistenceField = value;
			}
		}

		public SetConfigurationRequest()
		{
		}
		
		public SetConfigurationRequest(PTZConfiguration pTZConfiguration, bool forcePersistence)
		{
			this.pTZConfigurationField = pTZConfiguration;
			this.forcePersistenceField = forcePersistence;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PTZConfiguration", this.pTZConfigurationField, "http://www.onvif.org/ver10/schema", "PTZConfiguration");
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ForcePersistence", writer.ToXml(this.forcePersistenceField));
		}

		/// <summary>
		/// Returns false for any element not matched on both local name and namespace.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "PTZConfiguration" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.pTZConfigurationField = reader.ReadElementObject(() => new PTZConfiguration());
					return true;
				case "ForcePersistence" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.forcePersistenceField = reader.ToBoolean(reader.ReadElementText());
					return true;
			}

			return false;
		}
	}
}
