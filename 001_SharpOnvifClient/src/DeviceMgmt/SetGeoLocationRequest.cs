/*
 * Carries the SetGeoLocation request: a list of LocationEntity items sent as repeated Location
 * elements in the device namespace and typed as the schema LocationEntity. On read, each matching
 * element is built into a new LocationEntity and added through Append. EndXmlRead passes the array
 * to Trim once reading is done.
 */
using System.Linq;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetGeoLocation", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetGeoLocationRequest : XmlContract
    {
        private LocationEntity[] locationField;

        [XmlElement("Location", Order = 0)]
        public LocationEntity[] Location
        {
            get { return locationField; }
            set { locationField = value; }
        }

        public SetGeoLocationRequest()
        {
        }

        public SetGeoLocationRequest(LocationEntity[] location)
        {
            this.locationField = location;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Example: an array of three entries writes three Location elements in array order,
            // while null writes none.
            if (this.locationField != null)
            {
                for (int _ctr = 0; _ctr < this.locationField.Length; _ctr++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Location", this.locationField[_ctr], "http://www.onvif.org/ver10/schema", "LocationEntity");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Location" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                reader.Append(ref this.locationField, reader.ReadElementObject(() => new LocationEntity()));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keep in step with the Append call in ReadXmlElement, which targets the same field.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.locationField);
        }
    }
}
