/*
 * Carries the SetClientCertificateMode request: a single Enabled flag written to and read from one
 * device-namespace element.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetClientCertificateMode", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetClientCertificateModeRequest : XmlContract
    {
        private bool enabledField;

        [XmlElement(Order = 0)]
        public bool Enabled
        {
            get { return enabledField; }
            set { enabledField = value; }
        }

        public SetClientCertificateModeRequest()
        {
        }

        public SetClientCertificateModeRequest(bool enabled)
        {
            this.enabledField = enabled;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The flag is a value type and is passed to the writer on every call, so an unset
            // request sends the default false.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Enabled", writer.ToXml(this.enabledField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only an Enabled element in the device namespace is consumed. Anything else returns
            // false without being read.
            if (reader.LocalName == "Enabled" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                this.enabledField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }
}
