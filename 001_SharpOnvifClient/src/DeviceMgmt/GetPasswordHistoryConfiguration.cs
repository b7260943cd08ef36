/*
 * Maps GetPasswordHistoryConfiguration: an empty request and a response with an Enabled flag and a
 * Length count. Neither value has a Specified flag, so both elements are always written. An
 * element that is absent on reading leaves its field at the default, false or 0.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// Get_Password_History_Configuration
    /// </summary>
    [XmlRoot("GetPasswordHistoryConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetPasswordHistoryConfigurationRequest : XmlContract
    {
    }

    /// <summary>
    /// Get_Password_History_ConfigurationResponse
    /// </summary>
    [XmlRoot("GetPasswordHistoryConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetPasswordHistoryConfigurationResponse : XmlContract
    {
        private bool enabledField;

        /// <summary>
        /// Defaults to 0, and no range check is applied to it here.
        /// </summary>
        private int lengthField;

        [XmlElement(Order = 0)]
        public bool Enabled
        {
            get { return enabledField; }
            set { enabledField = value; }
        }

        [XmlElement(Order = 1)]
        public int Length
        {
            get { return lengthField; }
            set { lengthField = value; }
        }

        public GetPasswordHistoryConfigurationResponse() { }

        public GetPasswordHistoryConfigurationResponse(bool enabled, int length)
        {
            enabledField = enabled;
            lengthField = length;
        }

        /// <summary>
        /// Always writes Enabled then Length, matching Order 0 and 1. After the default constructor
        /// this yields false and 0. new GetPasswordHistoryConfigurationResponse(true, 5) yields
        /// true and 5, each converted by writer.ToXml.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Enabled", writer.ToXml(enabledField));
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Length", writer.ToXml(lengthField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A matching name in another namespace breaks to return false and keeps the prior
            // value. A repeated element overwrites the earlier one.
            switch (reader.LocalName)
            {
                case "Enabled":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        enabledField = reader.ToBoolean(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "Length":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        lengthField = reader.ToInt32(reader.ReadElementText());
                        return true;
                    }
                    break;
            }

            return false;
        }
    }
}
