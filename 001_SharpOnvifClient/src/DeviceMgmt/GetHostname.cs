/*
 * Defines the GetHostname request, which has no content, and its response, which wraps one
 * HostnameInformation object. The response writes that object as a single nested element, named in
 * the device WSDL namespace and typed from the ONVIF schema namespace. It reads the element back
 * through a factory lambda that supplies the HostnameInformation instance.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// デバイスの完全修飾ドメイン名とホスト名を取得する
    /// </summary>
    [XmlRoot("GetHostname", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetHostnameRequest : XmlContract
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetHostnameRequest()
        { 
        }
    }

    [XmlRoot("GetHostnameResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetHostnameResponse : XmlContract
    {
        private HostnameInformation hostnameInformationField;

        [XmlElement(Order = 0)]
        public HostnameInformation HostnameInformation
        {
            get
            {
                return this.hostnameInformationField;
            }
            set
            {
                this.hostnameInformationField = value;
            }
        }

        public GetHostnameResponse()
        {
        }

        public GetHostnameResponse(HostnameInformation hostnameInformation)
        {
            this.hostnameInformationField = hostnameInformation;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The object is passed as a whole, so a field that was never set is handed on as null.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "HostnameInformation", this.hostnameInformationField, "http://www.onvif.org/ver10/schema", "HostnameInformation");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Only a HostnameInformation element in the device WSDL namespace is read; any
                // other returns false and leaves the field as it was, and a repeated element
                // replaces the earlier value.
                case "HostnameInformation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        this.hostnameInformationField = reader.ReadElementObject(() => new HostnameInformation());
                        return true;
                    }
            }
            return false;
        }
    }
}
