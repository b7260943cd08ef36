/*
 * Carries the RebootNeeded flag returned after deleting a network interface 802.1X configuration,
 * and maps that bool to and from one element in the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteNetworkInterfaceDot1XConfigurationResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteNetworkInterfaceDot1XConfigurationResponse : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        /// <summary>
        /// No Specified flag is paired with this bool, so false is both its default value and its
        /// value after reading XML that lacks RebootNeeded.
        /// </summary>
        private bool rebootNeededField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public bool RebootNeeded
        {
            get
            {
                return this.rebootNeededField;
            }
            set
            {
                this.rebootNeededField = value;
            }
        }
        public DeleteNetworkInterfaceDot1XConfigurationResponse()
        {
        }

        public DeleteNetworkInterfaceDot1XConfigurationResponse(bool rebootNeeded)
        {
            rebootNeededField = rebootNeeded;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The flag is always written, even when false, and writer.ToXml turns the bool into
            // the element text.
            writer.WriteElementString(AdvancedSecurityNamespace, "RebootNeeded", writer.ToXml(rebootNeededField));
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "RebootNeeded")
            {
                if (reader.NamespaceUri == AdvancedSecurityNamespace)
                {
                    // reader.ToBoolean turns the element text back into a bool. Elements with any
                    // other name or namespace return false without touching the field.
                    rebootNeededField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                }
            }
            return false;
        }
    }
}
