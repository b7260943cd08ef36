/*
 * Maps GetPkcs10Request in both directions. The request names a certificate ID, a subject string
 * and BinaryData attributes. The response returns the resulting PKCS#10 data as BinaryData.
 * Strings are written and read as raw element text without conversion. BinaryData values are built
 * through ReadElementObject and written through WriteElement with the schema namespace and the
 * BinaryData type name. No field has a Specified flag, so every element is handed to the writer
 * whatever its value.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// Get_Pkcs10request
    /// </summary>
    [XmlRoot("GetPkcs10Request", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetPkcs10RequestRequest : XmlContract
    {
        private string certificateIDField;

        private string subjectField;

        private BinaryData attributesField;

        /// <summary>
        /// DataType token declares the value as xs:token to XmlSerializer. The hand-written
        /// WriteXmlContent passes the string through as it stands.
        /// </summary>
        [XmlElement(Order = 0, DataType = "token")]
        public string CertificateID
        {
            get { return certificateIDField; }
            set { certificateIDField = value; }
        }

        [XmlElement(Order = 1)]
        public string Subject
        {
            get { return subjectField; }
            set { subjectField = value; }
        }

        [XmlElement(Order = 2)]
        public BinaryData Attributes
        {
            get { return attributesField; }
            set { attributesField = value; }
        }

        public GetPkcs10RequestRequest() { }

        public GetPkcs10RequestRequest(string certificateID, string subject, BinaryData attributes)
        {
            certificateIDField = certificateID;
            subjectField = subject;
            attributesField = attributes;
        }

        /// <summary>
        /// Writes CertificateID, Subject and Attributes in that order, matching Order 0 to 2. The
        /// strings go out without writer.ToXml, and null fields are passed on without a check.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "CertificateID", certificateIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Subject", subjectField);
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Attributes", attributesField, "http://www.onvif.org/ver10/schema", "BinaryData");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Dispatches by local name. A known name in another namespace breaks out to return
            // false and the field keeps its value. A repeated element overwrites the earlier one.
            switch (reader.LocalName)
            {
                case "CertificateID":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        certificateIDField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Subject":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        subjectField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Attributes":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        attributesField = reader.ReadElementObject(() => new BinaryData());
                        return true;
                    }
                    break;
            }

            return false;
        }
    }

    /// <summary>
    /// Get_Pkcs10requestResponse
    /// </summary>
    [XmlRoot("GetPkcs10RequestResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetPkcs10RequestResponse : XmlContract
    {
        /// <summary>
        /// Null until it is set by the constructor or read from a Pkcs10Request element.
        /// </summary>
        private BinaryData pkcs10RequestField;

        [XmlElement(Order = 0)]
        public BinaryData Pkcs10Request
        {
            get { return pkcs10RequestField; }
            set { pkcs10RequestField = value; }
        }

        public GetPkcs10RequestResponse() { }

        public GetPkcs10RequestResponse(BinaryData pkcs10Request)
        {
            pkcs10RequestField = pkcs10Request;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Pkcs10Request", pkcs10RequestField, "http://www.onvif.org/ver10/schema", "BinaryData");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The name and the namespace must both match. Anything else returns false without
            // touching the field.
            if (reader.LocalName == "Pkcs10Request" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                pkcs10RequestField = reader.ReadElementObject(() => new BinaryData());
                return true;
            }

            return false;
        }
    }
}
