/*
 * Carries the ONVIF SetSystemDateAndTime call. The request holds a date-time type, a
 * daylight-saving flag, a time zone and a UTC date and time. It writes them as four elements in
 * that order and reads them back one element at a time, converting the enum and the bool through
 * text helpers. The response has no content.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

#pragma warning disable CS1591

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetSystemDateAndTime", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetSystemDateAndTimeRequest : XmlContract
    {
        /// <summary>
        /// The enum and bool fields are value types, so they always hold a value and are always
        /// written; if they were never set, their defaults are written.
        /// </summary>
        private SetDateTimeType dateTimeTypeField;
        private bool daylightSavingsField;
        private OnvifTimeZone timeZoneField;
        private OnvifDateTime uTCDateTimeField;

        [XmlElementAttribute(Order = 0)]
        public SetDateTimeType DateTimeType
        {
            get
            {
                return dateTimeTypeField;
            }
            set
            {
                dateTimeTypeField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public bool DaylightSavings
        {
            get
            {
                return daylightSavingsField;
            }
            set
            {
                daylightSavingsField = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public OnvifTimeZone TimeZone
        {
            get
            {
                return timeZoneField;
            }
            set
            {
                timeZoneField = value;
            }
        }

        [XmlElementAttribute(Order = 3)]
        public OnvifDateTime UTCDateTime
        {
            get
            {
                return uTCDateTimeField;
            }
            set
            {
                uTCDateTimeField = value;
            }
        }

        public SetSystemDateAndTimeRequest()
        {
        }

        public SetSystemDateAndTimeRequest(SetDateTimeType dateTimeType, bool daylightSavings, OnvifTimeZone timeZone, OnvifDateTime uTCDateTime)
        {
            dateTimeTypeField = dateTimeType;
            daylightSavingsField = daylightSavings;
            timeZoneField = timeZone;
            uTCDateTimeField = uTCDateTime;
        }

        /// <summary>
        /// The enum goes through EnumXml.ToXml and the bool through writer.ToXml, so both become
        /// element text. TimeZone and UTCDateTime are elements in the device namespace but pass
        /// schema-namespace type names, TimeZone and DateTime.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "DateTimeType", EnumXml.ToXml(dateTimeTypeField));
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "DaylightSavings", writer.ToXml(daylightSavingsField));
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "TimeZone", timeZoneField, "http://www.onvif.org/ver10/schema", "TimeZone");
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "UTCDateTime", uTCDateTimeField, "http://www.onvif.org/ver10/schema", "DateTime");
        }

        /// <summary>
        /// Returns false for any element it does not recognise, including a known name in another
        /// namespace. Unlike StorageConfigurationData, nothing is kept for unknown content.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "DateTimeType" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    // The text is turned back into the enum by EnumXml.ParseSetDateTimeType, the
                    // counterpart of the ToXml call used when writing.
                    dateTimeTypeField = EnumXml.ParseSetDateTimeType(reader.ReadElementText());
                    return true;
                case "DaylightSavings" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    daylightSavingsField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "TimeZone" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    timeZoneField = reader.ReadElementObject(() => new OnvifTimeZone());
                    return true;
                // The negated inequality is equivalent to the equality tests used for the other
                // three cases.
                case "UTCDateTime" when !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"):
                    uTCDateTimeField = reader.ReadElementObject(() => new OnvifDateTime());
                    return true;
            }
            return false;
        }
    }

    [XmlRootAttribute("SetSystemDateAndTimeResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetSystemDateAndTimeResponse : XmlContract
    {
        public SetSystemDateAndTimeResponse()
        {
        }
    }
}
