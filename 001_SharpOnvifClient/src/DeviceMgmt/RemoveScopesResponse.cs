/*
 * Response body carrying a list of scope URIs, with the same layout as RemoveScopesRequest:
 * repeated ScopeItem text elements in the device namespace. They are written one per array entry
 * and appended one at a time on read. EndXmlRead passes the array to reader.Trim when reading is
 * done.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("RemoveScopesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class RemoveScopesResponse : XmlContract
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

    public RemoveScopesResponse()
    {
    }

    public RemoveScopesResponse(string[] scopeItem)
    {
        scopeItemField = scopeItem;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null array and an empty array both write no elements, so the output for the two is
        // identical.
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
            // Any other element name or namespace skips this branch, returns false and leaves
            // scopeItemField unchanged.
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
