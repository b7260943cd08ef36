/*
 * Wraps one RemoteUser object as the <RemoteUser> child of <GetRemoteUserResponse>. Writing passes
 * the object to writer.WriteElement, and reading builds a fresh RemoteUser through the factory
 * given to ReadElementObject, so this class only places the element and leaves the nested content
 * to those calls.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetRemoteUserResponse&gt;.</summary>
    [XmlRoot("GetRemoteUserResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetRemoteUserResponse : XmlContract
    {
        private RemoteUser remoteUserField;

        /// <summary>Provides element access to &lt;RemoteUser&gt;.</summary>
        [XmlElement(Order = 0)]
        public RemoteUser RemoteUser
        {
            get
            {
                return remoteUserField;
            }
            set
            {
                remoteUserField = value;
            }
        }

        /// <summary>Initializes a new instance of GetRemoteUserResponse.</summary>
        public GetRemoteUserResponse()
        {
        }

        /// <summary>Initializes a new instance of GetRemoteUserResponse with specified property values.</summary>
        public GetRemoteUserResponse(RemoteUser remoteUser)
        {
            remoteUserField = remoteUser;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element sits in the device wsdl namespace, while the trailing pair names the
            // RemoteUser type in the ver10 schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "RemoteUser", remoteUserField, "http://www.onvif.org/ver10/schema", "RemoteUser");
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "RemoteUser") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // The lambda gives the reader a new RemoteUser for each matching element, so a
                // second RemoteUser child replaces the field with a separate object instead of
                // filling the old one.
                remoteUserField = reader.ReadElementObject(() => new RemoteUser());
                return true;
            }

            return false;
        }
    }
}
