/*
 * Holds the reply to GetAccessPointState: one AccessPointState object, written and read as a
 * nested AccessPointState element. WriteXmlContent hands the child object to the writer through
 * WriteElement. ReadXmlElement builds a fresh AccessPointState through the factory lambda and lets
 * the reader fill it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAccessPointStateResponse", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAccessPointStateResponse : XmlContract
    {
        private AccessPointState accessPointStateField;

        [XmlElement(Order = 0)]
        public AccessPointState AccessPointState
        {
            get
            {
                return this.accessPointStateField;
            }
            set
            {
                this.accessPointStateField = value;
            }
        }

        public GetAccessPointStateResponse()
        {
        }

        public GetAccessPointStateResponse(AccessPointState accessPointState)
        {
            this.accessPointStateField = accessPointState;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPointState", this.accessPointStateField, "http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPointState");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "AccessPointState" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                // The lambda supplies a new AccessPointState for the reader to populate. A
                // repeated AccessPointState element replaces the earlier object rather than adding
                // to it.
                this.accessPointStateField = reader.ReadElementObject(() => new AccessPointState());
                return true;
            }
            return false;
        }
    }
}
