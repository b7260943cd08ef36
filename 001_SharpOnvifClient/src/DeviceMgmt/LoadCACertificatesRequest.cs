/*
 * Builds the LoadCACertificates request as repeated CACertificate elements with no wrapper
 * element. WriteXmlContent writes each Certificate in the device namespace with the schema
 * Certificate type passed alongside. ReadXmlElement appends one Certificate for each matching
 * child, and EndXmlRead passes the array to Trim.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("LoadCACertificates", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class LoadCACertificatesRequest : XmlContract
{
    private Certificate[]? cACertificateField;

    [XmlElement("CACertificate", Order = 0)]
    public Certificate[]? CACertificate { get => cACertificateField; set => cACertificateField = value; }

    public LoadCACertificatesRequest() { }

    public LoadCACertificatesRequest(Certificate[]? cACertificate)
    {
        CACertificate = cACertificate;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Null or empty input writes no CACertificate elements, so the request body is then empty.
        if (cACertificateField != null)
        {
            for (int i = 0; i < cACertificateField.Length; i++)
                writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "CACertificate", cACertificateField[i],
                    "http://www.onvif.org/ver10/schema", "Certificate");
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // The element name and namespace must both match; any other child returns false and is not
        // appended.
        if (reader.LocalName == "CACertificate" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            reader.Append(ref cACertificateField, reader.ReadElementObject(() => new Certificate()));
            return true;
        }
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref cACertificateField);
    }
}
