/*
 * Carries the PKCS#10 certificate signing request a device returns, held as raw bytes and mapped
 * to one PKCS10CSR element.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("CreatePKCS10CSRResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreatePKCS10CSRResponse : XmlContract
    {
        private byte[] pKCS10CSRField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public byte[] PKCS10CSR
        {
            get => pKCS10CSRField;
            set => pKCS10CSRField = value;
        }

        /// <remarks/>
        public CreatePKCS10CSRResponse()
        {
        }

        /// <remarks/>
        public CreatePKCS10CSRResponse(byte[] pKCS10CSR)
        {
            pKCS10CSRField = pKCS10CSR;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // writer.ToXml turns the bytes into element text, and reader.ToByteArray turns that
            // text back into bytes, so the two conversions must stay paired.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "PKCS10CSR", writer.ToXml(pKCS10CSRField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "PKCS10CSR" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // A matching element replaces any bytes stored before; any other element gives
                // false.
                pKCS10CSRField = reader.ToByteArray(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }
}
