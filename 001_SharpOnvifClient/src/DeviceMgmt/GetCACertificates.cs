/*
 * Defines the empty request and the response that lists CA certificates as a repeated
 * CACertificate element. Each array entry is written as its own element in array order. On read,
 * each occurrence is appended to the array, and EndXmlRead passes the array to Trim once all
 * elements are in.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetCACertificates", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetCACertificatesRequest : XmlContract
    {
        public GetCACertificatesRequest()
        {
        }
    }

    [XmlRoot("GetCACertificatesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetCACertificatesResponse : XmlContract
    {
        /// <summary>
        /// This is an explicit backing field because Append and Trim take it by ref, which a
        /// property cannot supply.
        /// </summary>
        private Certificate[] cACertificateField;

        [XmlElement("CACertificate", Order = 0)]
        public Certificate[] CACertificate
        {
            get { return this.cACertificateField; }
            set { this.cACertificateField = value; }
        }

        public GetCACertificatesResponse()
        {
        }

        public GetCACertificatesResponse(Certificate[] cACertificate)
        {
            this.CACertificate = cACertificate;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no elements, and an empty one writes none either.
            if (this.CACertificate != null)
            {
                for (int i = 0; i < this.CACertificate.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "CACertificate", this.CACertificate[i], "http://www.onvif.org/ver10/schema", "Certificate");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CACertificate" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // Appending keeps the certificates in their document order.
                reader.Append(ref this.cACertificateField, reader.ReadElementObject<Certificate>(() => new Certificate()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.cACertificateField);
        }
    }
}
