/*
 * Keeps every child element of an extension as a raw XmlElement. Each element read is appended to
 * the Any array, EndXmlRead passes that array to reader.Trim, and WriteXmlContent writes the array
 * back.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

public class StorageConfigurationDataExtension : XmlContract
{
    private XmlElement[] anyField;

    [XmlAnyElement(Order = 0)]
    public XmlElement[] Any
    {
        get => anyField;
        set => anyField = value;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Returns true for every element, so this method refuses none of them.
        reader.Append(ref anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref anyField);
    }
}
