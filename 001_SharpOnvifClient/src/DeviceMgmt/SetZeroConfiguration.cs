/*
 * Carries the ONVIF SetZeroConfiguration call, which names an interface by its token string and
 * sets an on or off flag for it. The request writes InterfaceToken then Enabled, and reads either
 * one by name in any order. The response has no content.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

#pragma warning disable CS1591

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetZeroConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetZeroConfigurationRequest : XmlContract
    {
        private string interfaceTokenField;
        /// <summary>
        /// Being a bool, Enabled is always written, as false when never set.
        /// </summary>
        private bool enabledField;

        [XmlElementAttribute(Order = 0)]
        public string InterfaceToken
        {
            get
            {
                return interfaceTokenField;
            }
            set
            {
                interfaceTokenField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public bool Enabled
        {
            get
            {
                return enabledField;
            }
            set
            {
                enabledField = value;
            }
        }

        public SetZeroConfigurationRequest()
        {
        }

        /// <summary>
        /// Parameter order matches the element order written: token first, flag second.
        /// </summary>
        public SetZeroConfigurationRequest(string interfaceToken, bool enabled)
        {
            interfaceTokenField = interfaceToken;
            enabledField = enabled;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "InterfaceToken", interfaceTokenField);
            // writer.ToXml turns the flag into text, and reader.ToBoolean turns it back when
            // reading.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Enabled", writer.ToXml(enabledField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both cases use a negated inequality, equivalent to an equality test on the
            // namespace. Unmatched elements return false and are not stored.
            switch (reader.LocalName)
            {
                case "InterfaceToken" when !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"):
                    interfaceTokenField = reader.ReadElementText();
                    return true;
                case "Enabled" when !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"):
                    enabledField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }

    [XmlRootAttribute("SetZeroConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetZeroConfigurationResponse : XmlContract
    {
        public SetZeroConfigurationResponse()
        {
        }
    }
}
