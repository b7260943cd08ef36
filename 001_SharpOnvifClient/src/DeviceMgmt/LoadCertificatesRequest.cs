/*
 * Builds the LoadCertificates request as repeated NVTCertificate elements with no wrapper element.
 * WriteXmlContent writes each entry in the device namespace, with the schema Certificate type
 * passed alongside. ReadXmlElement appends one Certificate for each matching child, and EndXmlRead
 * passes the array to Trim.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("LoadCertificates", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class LoadCertificatesRequest : XmlContract
{
    private Certificate[]? nVTCertificateField;

    [XmlElement("NVTCertificate", Order = 0)]
    public Certificate[]? NVTCertificate { get => nVTCertificateField; set => nVTCertificateField = value; }

    public LoadCertificatesRequest() { }

    public LoadCertificatesRequest(Certificate[]? nVTCertificate)
    {
        NVTCertificate = nVTCertificate;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null or empty array writes no NVTCertificate elements.
        if (nVTCertificateField != null)
        {
            for (int i = 0; i < nVTCertificateField.Length; i++)
                writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "NVTCertificate", nVTCertificateField[i],
                    "http://www.onvif.org/ver10/schema", "Certificate");
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // The element name NVTCertificate differs from the Certificate type that is built, and the
        // read path matches only on the element name.
        if (reader.LocalName == "NVTCertificate" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            reader.Append(ref nVTCertificateField, reader.ReadElementObject(() => new Certificate()));
            return true;
        }
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref nVTCertificateField);
    }
}
