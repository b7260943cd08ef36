/*
 * Carries the ONVIF StartFirmwareUpgrade call. The request has no fields, so it writes an empty
 * body. The response holds three strings, an upload URI and two durations, written as three
 * elements in order and read back by name. The durations stay as raw text and are not parsed here.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

#pragma warning disable CS1591

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// Has no fields and no write or read overrides, so only the base class shapes the element.
    /// </summary>
    [XmlRootAttribute("StartFirmwareUpgrade", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class StartFirmwareUpgradeRequest : XmlContract
    {
        public StartFirmwareUpgradeRequest()
        {
        }
    }

    [XmlRootAttribute("StartFirmwareUpgradeResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class StartFirmwareUpgradeResponse : XmlContract
    {
        private string uploadUriField;
        /// <summary>
        /// Kept as strings even though they are marked with the XML duration data type, so callers
        /// have to parse values such as PT30S themselves.
        /// </summary>
        private string uploadDelayField;
        private string expectedDownTimeField;

        [XmlElementAttribute(Order = 0, DataType = "anyURI")]
        public string UploadUri
        {
            get { return uploadUriField; }
            set { uploadUriField = value; }
        }

        [XmlElementAttribute(Order = 1, DataType = "duration")]
        public string UploadDelay
        {
            get { return uploadDelayField; }
            set { uploadDelayField = value; }
        }

        [XmlElementAttribute(Order = 2, DataType = "duration")]
        public string ExpectedDownTime
        {
            get { return expectedDownTimeField; }
            set { expectedDownTimeField = value; }
        }

        public StartFirmwareUpgradeResponse()
        {
        }

        public StartFirmwareUpgradeResponse(string uploadUri, string uploadDelay, string expectedDownTime)
        {
            uploadUriField = uploadUri;
            uploadDelayField = uploadDelay;
            expectedDownTimeField = expectedDownTime;
        }

        /// <summary>
        /// Each string goes straight into element text with no conversion, in the order URI, delay,
        /// down time.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "UploadUri", uploadUriField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "UploadDelay", uploadDelayField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "ExpectedDownTime", expectedDownTimeField);
        }

        /// <summary>
        /// Unmatched elements, including a known name in another namespace, return false. A
        /// repeated element overwrites the earlier value.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "UploadUri" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    uploadUriField = reader.ReadElementText();
                    return true;
                case "UploadDelay" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    uploadDelayField = reader.ReadElementText();
                    return true;
                // The negated inequality works as an equality test, like the two cases above.
                case "ExpectedDownTime" when !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"):
                    expectedDownTimeField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
