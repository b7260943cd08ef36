/*
 * Defines the GetDynamicDNS request, which carries no content, and its response, which wraps one
 * DynamicDNSInformation object. The response writes that object as a nested element in the device
 * WSDL namespace, typed from the ONVIF schema namespace, and reads it back only when both the
 * local name and the namespace match.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// ダイナミックDNSの設定を取得します。
    /// </summary>
    [XmlRoot("GetDynamicDNS", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDynamicDNSRequest : XmlContract
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetDynamicDNSRequest()
        {
        }
    }

    /// <summary>
    /// GetDynamicDNSのレスポンス
    /// </summary>
    [XmlRoot("GetDynamicDNSResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDynamicDNSResponse : XmlContract
    {
        /// <summary>
        /// DynamicDNSの情報
        /// </summary>
        private DynamicDNSInformation dynamicDNSInformationField;

        /// <summary>
        /// DynamicDNSの情報
        /// </summary>
        [XmlElement(Order = 0)]
        public DynamicDNSInformation DynamicDNSInformation
        {
            get
            {
                return this.dynamicDNSInformationField;
            }
            set
            {
                this.dynamicDNSInformationField = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetDynamicDNSResponse()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dynamicDNSInformation">DynamicDNSの情報</param>
        public GetDynamicDNSResponse(DynamicDNSInformation dynamicDNSInformation)
        {
            this.dynamicDNSInformationField = dynamicDNSInformation;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // This call supplies only the wrapper element name, its namespace and the schema type
            // name; the object's contents are passed through as a whole.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "DynamicDNSInformation", this.dynamicDNSInformationField, "http://www.onvif.org/ver10/schema", "DynamicDNSInformation");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "DynamicDNSInformation":
                    // A DynamicDNSInformation element from any other namespace is not taken, and
                    // the method returns false with the field unchanged.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        // The factory lambda supplies the DynamicDNSInformation instance; if the
                        // element repeats, the later one replaces the earlier.
                        this.dynamicDNSInformationField = reader.ReadElementObject(() => new DynamicDNSInformation());
                        return true;
                    }
            }
            return false;
        }
    }
}
