/*
 * Holds extension content as raw XmlElement nodes and writes them back with WriteAny.
 * ReadXmlElement appends every child it is given and always returns true, so no child is left
 * unclaimed. EndXmlRead then passes the array to Trim.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

public class GetSystemUrisResponseExtension : XmlContract
{
    private XmlElement[]? anyField;

    [XmlAnyElement(Order = 0)]
    public XmlElement[]? Any { get => anyField; set => anyField = value; }


    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteAny(anyField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        reader.Append(ref anyField, reader.ReadAnyElement());
        return true;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref anyField);
    }
}
