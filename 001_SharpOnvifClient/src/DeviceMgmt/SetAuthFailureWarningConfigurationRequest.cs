/*
 * Represents the body of the device-wsdl SetAuthFailureWarningConfiguration request: an on/off
 * flag, a monitoring period and a failure count. Each value sits in a private field that both the
 * properties and the XML overrides use directly. WriteXmlContent emits the three values as child
 * elements in the same order as the XmlElement Order attributes. ReadXmlElement fills the fields
 * back from a reader, one element per call. Values are converted through the writer's ToXml and
 * the reader's ToBoolean and ToInt32 helpers rather than formatted here.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetAuthFailureWarningConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetAuthFailureWarningConfigurationRequest : XmlContract
    {
        private bool enabledField;
        private int monitorPeriodField;
        private int maxAuthFailuresField;

        [XmlElement(Order = 0)]
        public bool Enabled
        {
            get { return enabledField; }
            set { enabledField = value; }
        }

        [XmlElement(Order = 1)]
        public int MonitorPeriod
        {
            get { return monitorPeriodField; }
            set { monitorPeriodField = value; }
        }

        [XmlElement(Order = 2)]
        public int MaxAuthFailures
        {
            get { return maxAuthFailuresField; }
            set { maxAuthFailuresField = value; }
        }

        public SetAuthFailureWarningConfigurationRequest()
        {
        }

        /// <summary>
        /// Assigns the fields directly with no range check, so a zero or negative period or count
        /// is sent exactly as given.
        /// </summary>
        public SetAuthFailureWarningConfigurationRequest(bool enabled, int monitorPeriod, int maxAuthFailures)
        {
            this.enabledField = enabled;
            this.monitorPeriodField = monitorPeriod;
            this.maxAuthFailuresField = maxAuthFailures;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Enabled", writer.ToXml(this.enabledField));
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "MonitorPeriod", writer.ToXml(this.monitorPeriodField));
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "MaxAuthFailures", writer.ToXml(this.maxAuthFailuresField));
        }

        /// <summary>
        /// The switch matches on local name first and namespace second. An element called Enabled
        /// in any other namespace matches no case, is not read, and the method returns false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Enabled" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    this.enabledField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "MonitorPeriod" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    this.monitorPeriodField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "MaxAuthFailures" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    this.maxAuthFailuresField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
