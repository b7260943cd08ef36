/*
 * Defines the GetNetworkDefaultGateway request, which has no content, and its response, which
 * wraps one NetworkGateway object. The response writes that object as a single nested element in
 * the device WSDL namespace, typed from the ONVIF schema namespace. Reading keeps the element only
 * when both the local name and the namespace match, and creates the object through a factory
 * lambda.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// デフォルトゲートアドレスを取得する
    /// </summary>
    [XmlRoot("GetNetworkDefaultGateway", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetNetworkDefaultGatewayRequest : XmlContract
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetNetworkDefaultGatewayRequest()
        {
        }
    }

    [XmlRoot("GetNetworkDefaultGatewayResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetNetworkDefaultGatewayResponse : XmlContract
    {
        private NetworkGateway networkGatewayField;

        [XmlElement(Order = 0)]
        public NetworkGateway NetworkGateway
        {
            get
            {
                return this.networkGatewayField;
            }
            set
            {
                this.networkGatewayField = value;
            }
        }

        public GetNetworkDefaultGatewayResponse()
        {
        }

        public GetNetworkDefaultGatewayResponse(NetworkGateway networkGateway)
        {
            this.networkGatewayField = networkGateway;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // An unset gateway is passed on as null.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "NetworkGateway", this.networkGatewayField, "http://www.onvif.org/ver10/schema", "NetworkGateway");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "NetworkGateway":
                    // A NetworkGateway element from another namespace is not read, and the method
                    // returns false with the field unchanged.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        this.networkGatewayField = reader.ReadElementObject(() => new NetworkGateway());
                        // Because this is a plain assignment, a repeated NetworkGateway element
                        // overwrites the earlier one.
                        return true;
                    }
            }
            return false;
        }
    }
}
