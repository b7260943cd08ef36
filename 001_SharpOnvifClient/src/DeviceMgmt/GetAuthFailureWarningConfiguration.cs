/*
 * Defines the empty request and the response for the authentication failure warning settings. The
 * response writes its three values as text elements in the order given by the Order attributes. It
 * reads them back in any order through a switch on the local name. Each value is a non-nullable
 * bool or int, so it is always written, even at its default. An element missing on read leaves
 * false or 0.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetAuthFailureWarningConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetAuthFailureWarningConfigurationRequest : XmlContract
    {
        public GetAuthFailureWarningConfigurationRequest()
        {
        }
    }

    [XmlRoot("GetAuthFailureWarningConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetAuthFailureWarningConfigurationResponse : XmlContract
    {
        [XmlElement(Order = 0)]
        public bool Enabled { get; set; }

        [XmlElement(Order = 1)]
        public int MonitorPeriod { get; set; }

        [XmlElement(Order = 2)]
        public int MaxAuthFailures { get; set; }

        public GetAuthFailureWarningConfigurationResponse()
        {
        }

        public GetAuthFailureWarningConfigurationResponse(bool enabled, int monitorPeriod, int maxAuthFailures)
        {
            this.Enabled = enabled;
            this.MonitorPeriod = monitorPeriod;
            this.MaxAuthFailures = maxAuthFailures;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The write order Enabled, MonitorPeriod, MaxAuthFailures matches Order 0, 1 and 2, so
            // reordering these calls changes the element sequence on the wire.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Enabled", writer.ToXml(this.Enabled));
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "MonitorPeriod", writer.ToXml(this.MonitorPeriod));
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "MaxAuthFailures", writer.ToXml(this.MaxAuthFailures));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A matching local name in a foreign namespace breaks out of the switch and reaches
            // the final false, just like an unknown name.
            switch (reader.LocalName)
            {
                case "Enabled":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        // The reader's ToBoolean is the counterpart of writer.ToXml used on the
                        // write side, so the two must agree on the text form.
                        this.Enabled = reader.ToBoolean(reader.ReadElementText());
                        return true;
                    }
                    break;

                case "MonitorPeriod":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        this.MonitorPeriod = reader.ToInt32(reader.ReadElementText());
                        return true;
                    }
                    break;

                case "MaxAuthFailures":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        this.MaxAuthFailures = reader.ToInt32(reader.ReadElementText());
                        return true;
                    }
                    break;

            }

            return false;
        }
    }
}
