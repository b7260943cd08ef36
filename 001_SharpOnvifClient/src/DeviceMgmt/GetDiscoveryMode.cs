/*
 * Defines the request and response pair for reading the discovery mode. The request has no content
 * of its own. The response holds a single DiscoveryMode enum that is written and read as text
 * through EnumXml, so the enum-to-text mapping sits in that one helper on both paths.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// ネットワークインターフェイスのディスカバリモードを取得する
    /// </summary>
    [XmlRoot("GetDiscoveryMode", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDiscoveryModeRequest : XmlContract
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetDiscoveryModeRequest()
        {
        }
    }

    [XmlRoot("GetDiscoveryModeResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDiscoveryModeResponse : XmlContract
    {
        private DiscoveryMode discoveryModeField;

        [XmlElement(Order = 0)]
        public DiscoveryMode DiscoveryMode
        {
            get
            {
                return this.discoveryModeField;
            }
            set
            {
                this.discoveryModeField = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetDiscoveryModeResponse()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetDiscoveryModeResponse(DiscoveryMode discoveryMode)
        {
            this.discoveryModeField = discoveryMode;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // EnumXml.ToXml turns the enum into its text form; if no value was ever set, the field
            // holds the enum's default value, and that value is what gets written.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "DiscoveryMode", EnumXml.ToXml(this.discoveryModeField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "DiscoveryMode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        // The element text is parsed back with EnumXml.ParseDiscoveryMode, the
                        // reading counterpart of ToXml above, and the two calls must stay in step
                        // for a written response to read back to the same value.
                        this.discoveryModeField = EnumXml.ParseDiscoveryMode(reader.ReadElementText());
                        return true;
                    }
            }
            return false;
        }
    }
}
