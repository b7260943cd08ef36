/*
 * Wraps one RemoteUser for the SetRemoteUser request. It writes the user as a RemoteUser element
 * in the device namespace, typed as the schema RemoteUser, and reads it back the same way.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetRemoteUser", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetRemoteUserRequest : XmlContract
    {
        private RemoteUser remoteUserField;

        [XmlElement(Order = 0)]
        public RemoteUser RemoteUser
        {
            get { return this.remoteUserField; }
            set { this.remoteUserField = value; }
        }

        public SetRemoteUserRequest()
        {
        }

        public SetRemoteUserRequest(RemoteUser remoteUser)
        {
            this.remoteUserField = remoteUser;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The field is passed to the writer without a null check here, so an instance made
            // with the parameterless constructor hands it null.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "RemoteUser", (XmlContract)this.remoteUserField,
                "http://www.onvif.org/ver10/schema", "RemoteUser");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "RemoteUser" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
            {
                // Each matching element produces a fresh RemoteUser from the factory and replaces
                // any earlier one.
                this.remoteUserField = reader.ReadElementObject(() => new RemoteUser());
                return true;
            }

            return false;
        }
    }
}
