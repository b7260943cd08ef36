/*
 * Request body for removing an IP address filter. It wraps a single IPAddressFilter object and
 * maps it to one IPAddressFilter element in the device namespace, whose content type is
 * IPAddressFilter in the schema namespace. Writing emits that element from the stored field.
 * Reading fills the field when an element with the same local name and namespace appears.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("RemoveIPAddressFilter", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class RemoveIPAddressFilterRequest : XmlContract
{
    private IPAddressFilter iPAddressFilterField;

    /// <remarks/>
    [XmlElement(Order = 0)]
    public IPAddressFilter IPAddressFilter
    {
        get
        {
            return this.iPAddressFilterField;
        }

        set
        {
            this.iPAddressFilterField = value;
        }
    }

    public RemoveIPAddressFilterRequest()
    {
    }

    public RemoveIPAddressFilterRequest(IPAddressFilter iPAddressFilter)
    {
        iPAddressFilterField = iPAddressFilter;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement(
            "http://www.onvif.org/ver10/device/wsdl",
            "IPAddressFilter",
            iPAddressFilterField,
            "http://www.onvif.org/ver10/schema",
            "IPAddressFilter"
        );
    }

    /// <summary>
    /// Returns false for any other name or namespace. A second matching element overwrites the
    /// first instead of adding to it.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "IPAddressFilter" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            iPAddressFilterField = reader.ReadElementObject(() => new IPAddressFilter());

            return true;
        }

        return false;
    }
}
