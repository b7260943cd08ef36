/*
 * Carries the SetDot1XConfiguration request: a single nested Dot1XConfiguration object written as
 * one device-namespace element typed as the schema Dot1XConfiguration.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetDot1XConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetDot1XConfigurationRequest : XmlContract
    {
        private Dot1XConfiguration dot1XConfigurationField;

        [XmlElement(Order = 0)]
        public Dot1XConfiguration Dot1XConfiguration
        {
            get { return dot1XConfigurationField; }
            set { dot1XConfigurationField = value; }
        }

        public SetDot1XConfigurationRequest()
        {
        }

        public SetDot1XConfigurationRequest(Dot1XConfiguration dot1XConfiguration)
        {
            this.dot1XConfigurationField = dot1XConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Called on every write, even when the field is still null after the parameterless
            // constructor. What an empty value produces is decided by WriteElement.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Dot1XConfiguration", this.dot1XConfigurationField, "http://www.onvif.org/ver10/schema", "Dot1XConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Dot1XConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // A later Dot1XConfiguration element replaces an earlier one, because this
                // single-object field is assigned rather than appended to.
                this.dot1XConfigurationField = reader.ReadElementObject(() => new Dot1XConfiguration());
                return true;
            }
            return false;
        }
    }
}
