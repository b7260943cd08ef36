/*
 * Carries the SetCertificatesStatus request: an array of CertificateStatus items, each written as
 * its own repeated CertificateStatus element in the device namespace and typed as the schema
 * CertificateStatus. Reading collects the matching elements one call at a time through the
 * reader's Append helper. EndXmlRead then passes the same field to Trim once reading ends.
 */
using System.Linq;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetCertificatesStatus", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetCertificatesStatusRequest : XmlContract
    {
        private CertificateStatus[] certificateStatusField;

        [XmlElement("CertificateStatus", Order = 0)]
        public CertificateStatus[] CertificateStatus
        {
            get { return certificateStatusField; }
            set { certificateStatusField = value; }
        }

        public SetCertificatesStatusRequest()
        {
        }

        public SetCertificatesStatusRequest(CertificateStatus[] certificateStatus)
        {
            this.certificateStatusField = certificateStatus;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no elements. An empty array also produces none, because the loop
            // body never runs.
            if (this.certificateStatusField != null)
            {
                for (int _ctr = 0; _ctr < this.certificateStatusField.Length; _ctr++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "CertificateStatus", this.certificateStatusField[_ctr], "http://www.onvif.org/ver10/schema", "CertificateStatus");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CertificateStatus" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                reader.Append(ref this.certificateStatusField, reader.ReadElementObject(() => new CertificateStatus()));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Must trim every field that ReadXmlElement appends to, so a new repeated field needs a
        /// line here too.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.certificateStatusField);
        }
    }
}
