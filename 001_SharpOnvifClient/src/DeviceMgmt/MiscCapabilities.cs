/*
 * Describes extra device capabilities entirely through XML attributes, with no child elements. The
 * attribute list is written as one joined string, and any unrecognised attributes are carried
 * through as raw XmlAttribute nodes. On read, every attribute is claimed: one named
 * AuxiliaryCommands with no namespace fills the list, and every other attribute is appended to the
 * any-attribute array, which EndXmlRead passes to Trim.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlType(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class MiscCapabilities : XmlContract
{
    private XmlAttribute[]? anyAttrField;

    /// <summary>
    /// A single attribute holds the whole array; JoinList combines the entries on write and
    /// SplitList separates them again on read.
    /// </summary>
    [XmlAttribute]
    public string[]? AuxiliaryCommands { get; set; }

    [XmlAnyAttribute]
    public XmlAttribute[]? AnyAttr { get => anyAttrField; set => anyAttrField = value; }

    /// <summary>
    /// These two overrides supply the XML type name and namespace for the type.
    /// </summary>
    protected override string XmlTypeName => "MiscCapabilities";

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/device/wsdl";

    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        // AuxiliaryCommands is written before the captured extra attributes.
        writer.WriteAttributeString(null, "AuxiliaryCommands", writer.JoinList(AuxiliaryCommands));
        writer.WriteAnyAttributes(anyAttrField);
    }

    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "AuxiliaryCommands" when string.IsNullOrEmpty(reader.NamespaceUri):
                AuxiliaryCommands = reader.SplitList(reader.AttributeValue);
                return true;

            // The default branch also catches an AuxiliaryCommands attribute that has a namespace,
            // so ReadXmlAttribute returns true for every attribute.
            default:
                reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
                return true;
        }
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref anyAttrField);
    }
}
