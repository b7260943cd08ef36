/*
 * Response body listing the 802.11 networks found by a scan. Each Dot11AvailableNetworks item is
 * written as a Networks element in the device namespace, typed as Dot11AvailableNetworks from the
 * schema namespace. Reading creates one object per matching element and appends it to
 * networksField. EndXmlRead then passes that array to reader.Trim.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("ScanAvailableDot11NetworksResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class ScanAvailableDot11NetworksResponse : XmlContract
{
    private Dot11AvailableNetworks[] networksField;

    /// <remarks/>
    [XmlElement("Networks", Order = 0)]
    public Dot11AvailableNetworks[] Networks
    {
        get
        {
            return this.networksField;
        }

        set
        {
            this.networksField = value;
        }
    }

    public ScanAvailableDot11NetworksResponse()
    {
    }

    public ScanAvailableDot11NetworksResponse(Dot11AvailableNetworks[] networks)
    {
        networksField = networks;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null array writes nothing. Otherwise one Networks element is written per entry, so
        // three scanned networks give three elements, in array order.
        if (networksField != null)
        {
            foreach (var item in networksField)
            {
                writer.WriteElement(
                    "http://www.onvif.org/ver10/device/wsdl",
                    "Networks",
                    item,
                    "http://www.onvif.org/ver10/schema",
                    "Dot11AvailableNetworks"
                );
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Networks" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            // Each matching element yields a new Dot11AvailableNetworks built by the factory, so
            // entries never share an instance.
            reader.Append(ref networksField, reader.ReadElementObject(() => new Dot11AvailableNetworks()));

            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.networksField);
    }
}
