/*
 * Defines the empty request and the response that lists certificates under the repeated
 * NvtCertificate element. Writing emits one element per array entry in order, and nothing for a
 * null array. Reading appends each matching element, and EndXmlRead calls Trim on the array after
 * the last one.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetCertificates", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetCertificatesRequest : XmlContract
    {
        public GetCertificatesRequest()
        {
        }
    }

    [XmlRoot("GetCertificatesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetCertificatesResponse : XmlContract
    {
        /// <summary>
        /// It is an explicit field because Append and Trim need it by ref.
        /// </summary>
        private Certificate[] nvtCertificateField;

        [XmlElement("NvtCertificate", Order = 0)]
        public Certificate[] NvtCertificate
        {
            get { return this.nvtCertificateField; }
            set { this.nvtCertificateField = value; }
        }

        public GetCertificatesResponse()
        {
        }

        public GetCertificatesResponse(Certificate[] nvtCertificate)
        {
            this.NvtCertificate = nvtCertificate;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.NvtCertificate != null)
            {
                for (int i = 0; i < this.NvtCertificate.Length; i++)
                {
                    // The element is named NvtCertificate in the device namespace and typed
                    // Certificate in the schema namespace. The reader matches only the element
                    // name and namespace.
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "NvtCertificate", this.NvtCertificate[i], "http://www.onvif.org/ver10/schema", "Certificate");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "NvtCertificate" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // Duplicates are kept, since each occurrence adds another entry.
                reader.Append(ref this.nvtCertificateField, reader.ReadElementObject<Certificate>(() => new Certificate()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.nvtCertificateField);
        }
    }
}
