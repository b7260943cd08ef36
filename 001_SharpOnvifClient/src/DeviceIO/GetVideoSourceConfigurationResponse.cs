/*
 * Holds the reply carrying one video source configuration plus any extra elements, serialized in
 * the device-I/O namespace. The configuration is written first, its content type named in the
 * ONVIF schema namespace, then the extra elements; reading builds the configuration with a factory
 * on the matching element, appends all else to the extra-element array, and EndXmlRead gives that
 * array to reader.Trim.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlRootAttribute("GetVideoSourceConfigurationResponse", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class GetVideoSourceConfigurationResponse : XmlContract {
    
    private VideoSourceConfiguration videoSourceConfigurationField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public VideoSourceConfiguration VideoSourceConfiguration
    {
        get {
            return this.videoSourceConfigurationField;
        }
        set {
            this.videoSourceConfigurationField = value;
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

    public GetVideoSourceConfigurationResponse()
    {
    }

    /// <summary>
    /// Keeps the caller's references unchanged; no copy is taken.
    /// </summary>
    public GetVideoSourceConfigurationResponse(VideoSourceConfiguration videoSourceConfiguration, System.Xml.XmlElement[] any)
    {
        this.videoSourceConfigurationField = videoSourceConfiguration;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "VideoSourceConfiguration", videoSourceConfigurationField, "http://www.onvif.org/ver10/schema", "VideoSourceConfiguration");
		writer.WriteAny(anyField);
	}

	/// <summary>
	/// This returns true for every element, known or not, so unknown children are kept in the
	/// extra-element array rather than refused.
	/// </summary>
	protected override bool ReadXmlElement(IXmlReader reader)
	{
		if (reader.LocalName == "VideoSourceConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			videoSourceConfigurationField = reader.ReadElementObject(() => new VideoSourceConfiguration());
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
