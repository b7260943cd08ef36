/*
 * Carries the SetPasswordHistoryConfiguration request: whether password history is enabled, and
 * its length. Both elements are always written, Enabled before Length, and each read converts the
 * element text into the matching field.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetPasswordHistoryConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetPasswordHistoryConfigurationRequest : XmlContract
    {
        /// <summary>
        /// There are no Specified flags here, so false and 0 are written as real values and never
        /// left out.
        /// </summary>
        private bool enabledField;
        private int lengthField;

        [XmlElement(Order = 0)]
        public bool Enabled
        {
            get { return this.enabledField; }
            set { this.enabledField = value; }
        }

        [XmlElement(Order = 1)]
        public int Length
        {
            get { return this.lengthField; }
            set { this.lengthField = value; }
        }

        public SetPasswordHistoryConfigurationRequest()
        {
        }

        public SetPasswordHistoryConfigurationRequest(bool enabled, int length)
        {
            this.enabledField = enabled;
            this.lengthField = length;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Enabled",
                writer.ToXml(this.enabledField));
            // Length is written as given, with no range check here, so a negative length reaches
            // the XML as it is.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Length",
                writer.ToXml(this.lengthField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Enabled":
                    // Only elements in the device namespace are accepted; others fall through to
                    // return false.
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        this.enabledField = reader.ToBoolean(reader.ReadElementText());
                        return true;
                    }

                    break;
                case "Length":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        // An absent Length element leaves the field at its prior value, which is 0
                        // for a new instance.
                        this.lengthField = reader.ToInt32(reader.ReadElementText());
                        return true;
                    }

                    break;
            }

            return false;
        }
    }
}
