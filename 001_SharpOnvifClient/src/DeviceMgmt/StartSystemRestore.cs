/*
 * Carries the ONVIF StartSystemRestore call. The request is empty, and the response holds an
 * upload URI and an expected down time. Both are plain strings, written as two elements and read
 * back by name.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

#pragma warning disable CS1591

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("StartSystemRestore", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class StartSystemRestoreRequest : XmlContract
    {
        public StartSystemRestoreRequest()
        {
        }
    }

    /// <summary>
    /// Nothing is validated or converted here, and a missing element leaves its field null.
    /// </summary>
    [XmlRootAttribute("StartSystemRestoreResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class StartSystemRestoreResponse : XmlContract
    {
        private string uploadUriField;
        private string expectedDownTimeField;

        [XmlElementAttribute(Order = 0, DataType = "anyURI")]
        public string UploadUri
        {
            get { return uploadUriField; }
            set { uploadUriField = value; }
        }

        /// <summary>
        /// A duration in text form; this class does no parsing of it.
        /// </summary>
        [XmlElementAttribute(Order = 1, DataType = "duration")]
        public string ExpectedDownTime
        {
            get { return expectedDownTimeField; }
            set { expectedDownTimeField = value; }
        }

        public StartSystemRestoreResponse()
        {
        }

        /// <summary>
        /// Argument order follows the write order: URI first, then down time.
        /// </summary>
        public StartSystemRestoreResponse(string uploadUri, string expectedDownTime)
        {
            uploadUriField = uploadUri;
            expectedDownTimeField = expectedDownTime;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "UploadUri", uploadUriField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "ExpectedDownTime", expectedDownTimeField);
        }

        /// <summary>
        /// Only the two names in the device namespace are read; other elements return false, and a
        /// second UploadUri overwrites the first.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "UploadUri" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    uploadUriField = reader.ReadElementText();
                    return true;
                case "ExpectedDownTime" when !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"):
                    expectedDownTimeField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
