/*
 * Defines the GetIPAddressFilter request, which has no content, and its response, which wraps one
 * IPAddressFilter object. Writing emits that object as a nested element in the device WSDL
 * namespace, with its type taken from the ONVIF schema namespace. Reading accepts the element only
 * when both name and namespace match, and builds the object through a factory lambda.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// IPアドレスフィルタ設定を取得する。
    /// </summary>
    [XmlRoot("GetIPAddressFilter", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetIPAddressFilterRequest : XmlContract
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetIPAddressFilterRequest()
        {
        }
    }

    [XmlRoot("GetIPAddressFilterResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetIPAddressFilterResponse : XmlContract
    {
        private IPAddressFilter iPAddressFilterField;

        [XmlElement(Order = 0)]
        public IPAddressFilter IPAddressFilter
        {
            get
            {
                return this.iPAddressFilterField;
            }
            set
            {
                this.iPAddressFilterField = value;
            }
        }

        public GetIPAddressFilterResponse()
        {
        }

        public GetIPAddressFilterResponse(IPAddressFilter iPAddressFilter)
        {
            this.iPAddressFilterField = iPAddressFilter;
        }

        /// <summary>
        /// The object is passed as it stands, so an unset filter reaches WriteElement as null.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "IPAddressFilter", this.iPAddressFilterField, "http://www.onvif.org/ver10/schema", "IPAddressFilter");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "IPAddressFilter":
                    // A matching name in another namespace is not read, and the method falls
                    // through to return false for it.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        // Because this is an assignment, only the last filter is kept if the
                        // element appears twice.
                        this.iPAddressFilterField = reader.ReadElementObject(() => new IPAddressFilter());
                        return true;
                    }
            }
            return false;
        }
    }
}
