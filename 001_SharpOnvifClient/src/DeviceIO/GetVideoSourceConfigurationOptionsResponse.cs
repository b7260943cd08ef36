/*
 * Holds the reply with a video source's configuration options and any extra elements, converted to
 * and from XML. WriteXmlContent writes the options under the deviceIO element name while naming
 * its content type in the ONVIF schema namespace, then the extra elements; ReadXmlElement fills
 * the options through a factory, appends anything else to the extra-element array, and EndXmlRead
 * calls reader.Trim on that array.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlRootAttribute("GetVideoSourceConfigurationOptionsResponse", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class GetVideoSourceConfigurationOptionsResponse : XmlContract {
    
    private VideoSourceConfigurationOptions videoSourceConfigurationOptionsField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public VideoSourceConfigurationOptions VideoSourceConfigurationOptions
    {
        get {
            return this.videoSourceConfigurationOptionsField;
        }
        set {
            this.videoSourceConfigurationOptionsField = value;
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

    public GetVideoSourceConfigurationOptionsResponse()
    {
    }

    /// <summary>
    /// Both arguments are kept by reference, so the options object and the array stay shared with
    /// the caller.
    /// </summary>
    public GetVideoSourceConfigurationOptionsResponse(VideoSourceConfigurationOptions videoSourceConfigurationOptions, System.Xml.XmlElement[] any)
    {
        this.videoSourceConfigurationOptionsField = videoSourceConfigurationOptions;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "VideoSourceConfigurationOptions", videoSourceConfigurationOptionsField, "http://www.onvif.org/ver10/schema", "VideoSourceConfigurationOptions");
		writer.WriteAny(anyField);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		if (reader.LocalName == "VideoSourceConfigurationOptions" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			// Each matching element yields a newly built object that replaces any previous value
			// rather than updating it.
			videoSourceConfigurationOptionsField = reader.ReadElementObject(() => new VideoSourceConfigurationOptions());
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
