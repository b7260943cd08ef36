/*
 * Builds the <GetServices> request, whose one child is the boolean IncludeCapability. The flag is
 * written through writer.ToXml and read back through reader.ToBoolean, so its text form is set by
 * those two conversion calls rather than here.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetServices&gt;.</summary>
    [XmlRoot("GetServices", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetServicesRequest : XmlContract
    {
        /// <summary>
        /// Defaults to false, so a request built with the parameterless constructor still sends
        /// IncludeCapability with the false value.
        /// </summary>
        private bool includeCapabilityField;

        /// <summary>Provides element access to &lt;IncludeCapability&gt;.</summary>
        [XmlElement(Order = 0)]
        public bool IncludeCapability
        {
            get
            {
                return includeCapabilityField;
            }
            set
            {
                includeCapabilityField = value;
            }
        }

        /// <summary>Initializes a new instance of GetServicesRequest.</summary>
        public GetServicesRequest()
        {
        }

        /// <summary>Initializes a new instance of GetServicesRequest with specified property values.</summary>
        public GetServicesRequest(bool includeCapability)
        {
            includeCapabilityField = includeCapability;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written unconditionally, because a bool has no absent state, so the element is
            // present in every serialized request.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "IncludeCapability", writer.ToXml(includeCapabilityField));
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "IncludeCapability") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // A repeated IncludeCapability child overwrites the earlier value, and the
                // handling of text that cannot be parsed is left to ToBoolean.
                includeCapabilityField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }

            return false;
        }
    }
}
