/*
 * Defines the GetGeoLocation request, which has no content, and its response, which holds a list
 * of LocationEntity objects. Each entry is written as its own Location element. On reading, every
 * matching Location element is handed to Append, and once all children are in, EndXmlRead applies
 * Trim to the same array.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// デバイスのジオロケーション情報を取得する
    /// </summary>
    [XmlRoot("GetGeoLocation", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetGeoLocationRequest : XmlContract
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetGeoLocationRequest()
        {
        }
    }

    [XmlRoot("GetGeoLocationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetGeoLocationResponse : XmlContract
    {
        private LocationEntity[] locationField;

        [XmlElement("Location", Order = 0)]
        public LocationEntity[] Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        public GetGeoLocationResponse()
        {
        }

        public GetGeoLocationResponse(LocationEntity[] location)
        {
            this.locationField = location;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null list writes no Location element at all; a list of two entries writes two
            // Location siblings in index order.
            if (this.locationField != null)
            {
                for (int i = 0; i < this.locationField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Location", this.locationField[i], "http://www.onvif.org/ver10/schema", "LocationEntity");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Location":
                    // Location elements outside the device WSDL namespace are left unread, and the
                    // method returns false for them.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        reader.Append(ref this.locationField, reader.ReadElementObject(() => new LocationEntity()));
                        return true;
                    }
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Must target locationField, the array that Append has been filling during the read.
            reader.Trim(ref this.locationField);
        }
    }
}
