/*
 * Models the body of the PTZ service's GetConfigurationsResponse as an array of PTZConfiguration
 * objects and converts it to and from XML by hand through the XmlContract overrides. Writing calls
 * WriteElement once per array entry. Reading passes each matching child to the reader's Append
 * with the field by ref. EndXmlRead then calls Trim on the same field once the body has been read.
 */
namespace SharpOnvifClient.PTZ;

using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

[XmlRoot("GetConfigurationsResponse", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetConfigurationsResponse : XmlContract
{
    private PTZConfiguration[]? pTZConfigurationField;

    [XmlElement("PTZConfiguration", Order = 0)]
    public PTZConfiguration[]? PTZConfiguration
    {
        get
        {
            return this.pTZConfigurationField;
        }
        set
        {
            this.pTZConfigurationField = value;
        }
    }

    public GetConfigurationsResponse()
    {
    }

    public GetConfigurationsResponse(PTZConfiguration[]? pTZConfiguration)
    {
        this.pTZConfigurationField = pTZConfiguration;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null array writes nothing, and so does an empty one; each entry is an element in the
        // PTZ WSDL namespace whose type name is in the ver10 schema namespace.
        if (this.pTZConfigurationField != null)
            for (int i = 0; i < this.pTZConfigurationField.Length; i++)
                writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PTZConfiguration",
                                    this.pTZConfigurationField[i],
                                    "http://www.onvif.org/ver10/schema", "PTZConfiguration");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Any other element name, or PTZConfiguration in another namespace, returns false without
        // touching the field.
        if (reader.LocalName is "PTZConfiguration" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            reader.Append(ref this.pTZConfigurationField, reader.ReadElementObject(() => new PTZConfiguration()));
            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.pTZConfigurationField);
    }
}
