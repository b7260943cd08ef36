/*
 * Request body listing scope URIs to remove. Each URI is sent as its own ScopeItem text element in
 * the device namespace. WriteXmlContent emits one element per array entry. ReadXmlElement appends
 * the text of each matching element to the array, and EndXmlRead then passes that array to
 * reader.Trim.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("RemoveScopes", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class RemoveScopesRequest : XmlContract
{
    private string[] scopeItemField;

    /// <remarks/>
    [XmlElement("ScopeItem", Order = 0, DataType = "anyURI")]
    public string[] ScopeItem
    {
        get
        {
            return this.scopeItemField;
        }

        set
        {
            this.scopeItemField = value;
        }
    }

    public RemoveScopesRequest()
    {
    }

    public RemoveScopesRequest(string[] scopeItem)
    {
        scopeItemField = scopeItem;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null array writes no ScopeItem elements. An array of three strings writes three
        // elements, in array order.
        string[] items = scopeItemField;

        if (items != null)
        {
            for (int i = 0; i < items.Length; i++)
            {
                writer.WriteElementString(
                    "http://www.onvif.org/ver10/device/wsdl",
                    "ScopeItem",
                    items[i]
                );
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "ScopeItem" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            // Each matching element adds one entry, so repeated ScopeItem elements accumulate
            // rather than overwrite.
            reader.Append(ref scopeItemField, reader.ReadElementText());

            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.scopeItemField);
    }
}
