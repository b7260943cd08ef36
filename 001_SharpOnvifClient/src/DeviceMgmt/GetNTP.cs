/*
 * Defines the GetNTP request, which has no content, and its response, which wraps one
 * NTPInformation object. The response writes that object as one nested element named in the device
 * WSDL namespace and typed from the ONVIF schema namespace. It reads the element back only when
 * both name and namespace match.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// NTPの設定を取得する
    /// </summary>
    [XmlRoot("GetNTP", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetNTPRequest : XmlContract
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetNTPRequest()
        {
        }
    }

    [XmlRoot("GetNTPResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetNTPResponse : XmlContract
    {
        private NTPInformation nTPInformationField;

        [XmlElement(Order = 0)]
        public NTPInformation NTPInformation
        {
            get
            {
                return this.nTPInformationField;
            }
            set
            {
                this.nTPInformationField = value;
            }
        }

        public GetNTPResponse()
        {
        }

        public GetNTPResponse(NTPInformation nTPInformation)
        {
            this.nTPInformationField = nTPInformation;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // An unset field is passed on as null.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "NTPInformation", this.nTPInformationField, "http://www.onvif.org/ver10/schema", "NTPInformation");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "NTPInformation":
                    // Any other namespace leads to return false and leaves nTPInformationField
                    // unchanged.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        // The factory lambda supplies the NTPInformation instance, and through
                        // this assignment a second NTPInformation element replaces the first.
                        this.nTPInformationField = reader.ReadElementObject(() => new NTPInformation());
                        return true;
                    }
            }
            return false;
        }
    }
}
