/*
 * Holds the reply that returns one video output configuration together with any unrecognized
 * elements, serialized in the device-I/O namespace. WriteXmlContent emits the configuration and
 * then the extra elements; ReadXmlElement creates the configuration through a factory when the
 * matching element arrives and appends anything else to the extra-element array; EndXmlRead then
 * calls reader.Trim on that array.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlRootAttribute("GetVideoOutputConfigurationResponse", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class GetVideoOutputConfigurationResponse : XmlContract {
    
    private VideoOutputConfiguration videoOutputConfigurationField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public VideoOutputConfiguration VideoOutputConfiguration
    {
        get {
            return this.videoOutputConfigurationField;
        }
        set {
            this.videoOutputConfigurationField = value;
        }
    }

    private System.Xml.XmlElement[] anyField;

    [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
    public System.Xml.XmlElement[] Any
    {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    public GetVideoOutputConfigurationResponse()
    {
    }

    /// <summary>
    /// Stores the given configuration and array references as they are; no copy is made, so later
    /// changes by the caller show through the properties.
    /// </summary>
    public GetVideoOutputConfigurationResponse(VideoOutputConfiguration videoOutputConfiguration, System.Xml.XmlElement[] any)
    {
        this.videoOutputConfigurationField = videoOutputConfiguration;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "VideoOutputConfiguration", videoOutputConfigurationField, "http://www.onvif.org/ver10/schema", "VideoOutputConfiguration");
		writer.WriteAny(anyField);
	}

	/// <summary>
	/// Both branches return true, so no child is rejected here, unlike the list responses in this
	/// namespace, which return false for unknown elements.
	/// </summary>
	protected override bool ReadXmlElement(IXmlReader reader)
	{
		if (reader.LocalName == "VideoOutputConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			videoOutputConfigurationField = reader.ReadElementObject(() => new VideoOutputConfiguration());
			return true;
		}
		reader.Append(ref anyField, reader.ReadAnyElement());
		return true;
	}
	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref anyField);
	}
}
