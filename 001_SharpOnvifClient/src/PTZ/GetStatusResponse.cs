/*
 * Holds the PTZStatus returned by GetStatus and maps it to a single PTZStatus element in the PTZ
 * WSDL namespace, typed as the ver10 schema PTZStatus.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

[XmlRoot("GetStatusResponse", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetStatusResponse : XmlContract
{
    private PTZStatus? pTZStatusField;

    [XmlElement(Order = 0)]
    public PTZStatus? PTZStatus
    {
        get
        {
            return this.pTZStatusField;
        }
        set
        {
            this.pTZStatusField = value;
        }
    }

    public GetStatusResponse()
    {
    }

    public GetStatusResponse(PTZStatus? pTZStatus)
    {
        this.pTZStatusField = pTZStatus;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PTZStatus", this.pTZStatusField,
                            "http://www.onvif.org/ver10/schema", "PTZStatus");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Only this name and namespace pair is consumed; the status comes from ReadElementObject
        // with a new PTZStatus as its instance and replaces any earlier value.
        if (reader.LocalName is "PTZStatus" && reader.NamespaceUri is "http://www.onvif.org/ver20/ptz/wsdl")
        {
            this.pTZStatusField = reader.ReadElementObject(() => new PTZStatus());
            return true;
        }

        return false;
    }
}
