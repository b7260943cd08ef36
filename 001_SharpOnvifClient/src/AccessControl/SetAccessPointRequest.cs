/*
 * Wraps one AccessPoint for a SetAccessPoint call. WriteXmlContent writes that AccessPoint as a
 * single child element. ReadXmlElement rebuilds it when an element with that name and the
 * access-control namespace arrives. Any other child makes the method return false.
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
	/// Create an access point.
	/// </summary>
	[XmlRoot("SetAccessPoint", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
	public class SetAccessPointRequest : XmlContract
	{
		private AccessPoint accessPointField;

		[XmlElement(Order = 0)]
		public AccessPoint AccessPoint
		{
			get { return this.accessPointField; }
			set { this.accessPointField = value; }
		}

		public SetAccessPointRequest()
		{
		}
		
		public SetAccessPointRequest(AccessPoint accessPoint)
		{
			this.accessPointField = accessPoint;
		}
		
		protected override void WriteXmlContent(IXmlWriter writer)
		{
		        // Writes the element in the access-control namespace. The second namespace and
		        // name pair gives the AccessPoint XML type.
		        writer.WriteElement(Ns.Ver10Accesscontrol, "AccessPoint", this.accessPointField, Ns.Ver10Accesscontrol, "AccessPoint");
		    
		}


		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
		        case "AccessPoint":
		            if (reader.NamespaceUri == Ns.Ver10Accesscontrol)
					        {
				            // ReadElementObject receives a factory delegate, so it can create a
				            // fresh AccessPoint and fill it from the element's content.
				            this.accessPointField = reader.ReadElementObject(delegate
			            {
				            return new AccessPoint();
			            });
			            return true;
		            }
		            break; }
		    return false;
		}
	}
}
