/*
 * Builds the LoadCertificateWithPrivateKey request as repeated CertificateWithPrivateKey elements
 * with no wrapper element. WriteXmlContent writes each entry in the device namespace with the
 * schema type name passed alongside. ReadXmlElement appends one object for each matching child,
 * and EndXmlRead passes the array to Trim.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("LoadCertificateWithPrivateKey", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class LoadCertificateWithPrivateKeyRequest : XmlContract
{
    /// <summary>
    /// The field type is fully qualified from SharpOnvifCommon.Onvif, and the property that exposes
    /// it has the same name as that type.
    /// </summary>
    private SharpOnvifCommon.Onvif.CertificateWithPrivateKey[]? certificateWithPrivateKeyField;

    [XmlElement("CertificateWithPrivateKey", Order = 0)]
    public SharpOnvifCommon.Onvif.CertificateWithPrivateKey[]? CertificateWithPrivateKey { get => certificateWithPrivateKeyField; set => certificateWithPrivateKeyField = value; }

    public LoadCertificateWithPrivateKeyRequest() { }

    public LoadCertificateWithPrivateKeyRequest(SharpOnvifCommon.Onvif.CertificateWithPrivateKey[]? certificateWithPrivateKey)
    {
        CertificateWithPrivateKey = certificateWithPrivateKey;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // When the array is null, no elements are written; an empty array likewise writes nothing.
        if (certificateWithPrivateKeyField != null)
        {
            // The element name and the schema type name are both CertificateWithPrivateKey, but
            // they are passed in two different namespaces.
            for (int i = 0; i < certificateWithPrivateKeyField.Length; i++)
                writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "CertificateWithPrivateKey", certificateWithPrivateKeyField[i],
                    "http://www.onvif.org/ver10/schema", "CertificateWithPrivateKey");
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Each matching sibling produces a new CertificateWithPrivateKey, so the array keeps the
        // same order as the elements in the document.
        if (reader.LocalName == "CertificateWithPrivateKey" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            reader.Append(ref certificateWithPrivateKeyField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.CertificateWithPrivateKey()));
            return true;
        }
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref certificateWithPrivateKeyField);
    }
}
