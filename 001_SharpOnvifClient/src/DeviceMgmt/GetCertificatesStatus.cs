/*
 * Defines the empty request and the response that carries a list of certificate status entries.
 * Entries go out as repeated CertificateStatus elements in array order. They come back by
 * appending each one, with Trim applied in EndXmlRead after reading ends.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetCertificatesStatus", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetCertificatesStatusRequest : XmlContract
    {
        public GetCertificatesStatusRequest()
        {
        }
    }

    [XmlRoot("GetCertificatesStatusResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetCertificatesStatusResponse : XmlContract
    {
        /// <summary>
        /// It is held as a field so that Append and Trim can take it by ref.
        /// </summary>
        private CertificateStatus[] certificateStatusField;

        [XmlElement("CertificateStatus", Order = 0)]
        public CertificateStatus[] CertificateStatus
        {
            get { return this.certificateStatusField; }
            set { this.certificateStatusField = value; }
        }

        public GetCertificatesStatusResponse()
        {
        }

        public GetCertificatesStatusResponse(CertificateStatus[] certificateStatus)
        {
            this.CertificateStatus = certificateStatus;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null or empty array produces no elements.
            if (this.CertificateStatus != null)
            {
                for (int i = 0; i < this.CertificateStatus.Length; i++)
                {
                    // The element and its type share the name CertificateStatus, but they sit in
                    // the device and schema namespaces respectively.
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "CertificateStatus", this.CertificateStatus[i], "http://www.onvif.org/ver10/schema", "CertificateStatus");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CertificateStatus" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // The full qualification names the schema type explicitly, which keeps it apart
                // from the property of the same name.
                reader.Append(ref this.certificateStatusField, reader.ReadElementObject<SharpOnvifCommon.Onvif.CertificateStatus>(() => new SharpOnvifCommon.Onvif.CertificateStatus()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim runs after the last CertificateStatus element has been appended.
            reader.Trim(ref this.certificateStatusField);
        }
    }
}
