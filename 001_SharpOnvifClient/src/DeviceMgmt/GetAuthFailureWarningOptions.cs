/*
 * Defines the empty request and the response that reports the allowed ranges for the
 * authentication failure warning settings as two IntRange objects. Writing emits
 * MonitorPeriodRange and then AuthFailureRange, each in the device namespace with the IntRange
 * type from the schema namespace. Reading accepts them in either order and builds each one through
 * a factory passed to ReadElementObject.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetAuthFailureWarningOptions", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetAuthFailureWarningOptionsRequest : XmlContract
    {
        public GetAuthFailureWarningOptionsRequest()
        {
        }
    }

    [XmlRoot("GetAuthFailureWarningOptionsResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetAuthFailureWarningOptionsResponse : XmlContract
    {
        [XmlElement(Order = 0)]
        public IntRange MonitorPeriodRange { get; set; }

        [XmlElement(Order = 1)]
        public IntRange AuthFailureRange { get; set; }

        public GetAuthFailureWarningOptionsResponse()
        {
        }

        public GetAuthFailureWarningOptionsResponse(IntRange monitorPeriodRange, IntRange authFailureRange)
        {
            this.MonitorPeriodRange = monitorPeriodRange;
            this.AuthFailureRange = authFailureRange;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // These two calls follow Order 0 and 1, and both pass the same type name and namespace
            // because both properties are IntRange.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "MonitorPeriodRange", this.MonitorPeriodRange, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "AuthFailureRange", this.AuthFailureRange, "http://www.onvif.org/ver10/schema", "IntRange");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MonitorPeriodRange":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        // The factory gives the reader a fresh IntRange to fill, so an element
                        // that appears twice replaces the earlier object instead of adding to it.
                        this.MonitorPeriodRange = reader.ReadElementObject<IntRange>(() => new IntRange());
                        return true;
                    }
                    break;

                case "AuthFailureRange":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        this.AuthFailureRange = reader.ReadElementObject<IntRange>(() => new IntRange());
                        return true;
                    }
                    break;

            }

            return false;
        }
    }
}
