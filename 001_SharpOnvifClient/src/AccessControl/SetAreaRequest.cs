/*
 * Wraps one Area for a SetArea call. WriteXmlContent writes it as an Area child in the
 * access-control namespace. ReadXmlElement rebuilds it from a matching element and returns false
 * for anything else.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Transport;
using SharpOnvifCommon.Serialization;
using Tx_Serialization = SharpOnvifCommon.Internal.Serialization;

namespace SharpOnvifClient.AccessControl
{
	/// <summary>
	/// Create an area entity of an access control system.
	/// </summary>
	[XmlRoot("SetArea", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
	public class SetAreaRequest : XmlContract
	{
		private Area areaField;

		[XmlElement(Order = 0)]
		public Area Area
		{
			get { return this.areaField; }
			set { this.areaField = value; }
		}

		public SetAreaRequest()
		{
		}
		
		public SetAreaRequest(Area area)
		{
			this.areaField = area;
		}
		
		protected override void WriteXmlContent(IXmlWriter writer)
		{
		        // The second namespace and name pair gives the Area XML type, passed alongside the
		        // element name.
		        writer.WriteElement(Ns.Ver10Accesscontrol, "Area", this.areaField, Ns.Ver10Accesscontrol, "Area");
		    
		}


		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
		        case "Area":
		            if (reader.NamespaceUri == Ns.Ver10Accesscontrol)
					        {
				            // The delegate lets ReadElementObject construct a new Area before
				            // filling it from the element.
				            this.areaField = reader.ReadElementObject(delegate
			            {
				            return new Area();
			            });
			            return true;
		            }
		            break; }
		    return false;
		}
	}
}
