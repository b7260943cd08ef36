/*
 * Carries one DiscoveryMode value in and out of the <GetRemoteDiscoveryModeResponse> element in
 * the device wsdl namespace. WriteXmlContent turns the field into text through EnumXml.ToXml, and
 * ReadXmlElement turns a matching child's text back into the enum through
 * EnumXml.ParseDiscoveryMode, so both directions share one field.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetRemoteDiscoveryModeResponse&gt;.</summary>
    [XmlRoot("GetRemoteDiscoveryModeResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetRemoteDiscoveryModeResponse : XmlContract
    {
        /// <summary>
        /// An enum field is never null, so an instance built with the parameterless constructor
        /// holds the enum's default value and still writes it.
        /// </summary>
        private DiscoveryMode remoteDiscoveryModeField;

        /// <summary>Provides element access to &lt;RemoteDiscoveryMode&gt;.</summary>
        [XmlElement(Order = 0)]
        public DiscoveryMode RemoteDiscoveryMode
        {
            get
            {
                return remoteDiscoveryModeField;
            }
            set
            {
                remoteDiscoveryModeField = value;
            }
        }

        /// <summary>Initializes a new instance of GetRemoteDiscoveryModeResponse.</summary>
        public GetRemoteDiscoveryModeResponse()
        {
        }

        /// <summary>Initializes a new instance of GetRemoteDiscoveryModeResponse with specified property values.</summary>
        public GetRemoteDiscoveryModeResponse(DiscoveryMode remoteDiscoveryMode)
        {
            remoteDiscoveryModeField = remoteDiscoveryMode;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written with no check for an unset value, so the element appears in every output.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "RemoteDiscoveryMode", EnumXml.ToXml(remoteDiscoveryModeField));
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match, so a RemoteDiscoveryMode child in
            // another namespace gets the false return.
            if ((reader.LocalName == "RemoteDiscoveryMode") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // If the element appears twice, the second read overwrites the first.
                remoteDiscoveryModeField = EnumXml.ParseDiscoveryMode(reader.ReadElementText());
                return true;
            }

            return false;
        }
    }
}
