/*
 * Carries the recording service capabilities reply as one Capabilities element, with both the
 * element and its type in the recording WSDL namespace. The writer emits that element from the
 * stored field. The reader fills the field only when the incoming element matches both name and
 * namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'GetServiceCapabilitiesResponse'.
/// </summary>
[XmlRootAttribute(@"GetServiceCapabilitiesResponse", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class GetServiceCapabilitiesResponse : XmlContract
{
    private Capabilities capabilitiesField;

    /// <summary>
    /// Gets or sets the 'Capabilities' property.
    /// </summary>
    [XmlElement(Order = 0)]
    public Capabilities Capabilities
    {
        get => this.capabilitiesField;
        set => this.capabilitiesField = value;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetServiceCapabilitiesResponse()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetServiceCapabilitiesResponse(Capabilities capabilities)
    {
        this.capabilitiesField = capabilities;
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"Capabilities", value: this.capabilitiesField, typeNamespace: @"http://www.onvif.org/ver10/recording/wsdl", typeName: @"Capabilities");
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == @"Capabilities" && reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl")
        {
            // A new Capabilities instance is built for each matching element, so a later element
            // replaces an earlier one.
            this.capabilitiesField = reader.ReadElementObject(() => new Capabilities());
            return true;
        }

        // Elements with any other name or namespace are reported as not handled.
        return false;
    }
}
