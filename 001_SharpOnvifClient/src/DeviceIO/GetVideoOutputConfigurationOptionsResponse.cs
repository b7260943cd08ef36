/*
 * Holds the reply carrying a video output's configuration options plus any extra elements, and
 * maps it to and from XML. The options object is written as a deviceIO-namespace element whose
 * content type is named in the ONVIF schema namespace, followed by the extra elements; reading
 * builds a fresh options object through a factory, collects anything else into the extra-element
 * array and hands that array to reader.Trim in EndXmlRead.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlRootAttribute("GetVideoOutputConfigurationOptionsResponse", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class GetVideoOutputConfigurationOptionsResponse : XmlContract {
    
    private VideoOutputConfigurationOptions videoOutputConfigurationOptionsField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public VideoOutputConfigurationOptions VideoOutputConfigurationOptions
    {
        get {
            return this.videoOutputConfigurationOptionsField;
        }
        set {
            this.videoOutputConfigurationOptionsField = value;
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

    public GetVideoOutputConfigurationOptionsResponse()
    {
    }

    public GetVideoOutputConfigurationOptionsResponse(VideoOutputConfigurationOptions videoOutputConfigurationOptions, System.Xml.XmlElement[] any)
    {
        this.videoOutputConfigurationOptionsField = videoOutputConfigurationOptions;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The last two arguments give the schema namespace and type name of the content, separate
		// from the element's own name and namespace.
		writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "VideoOutputConfigurationOptions", videoOutputConfigurationOptionsField, "http://www.onvif.org/ver10/schema", "VideoOutputConfigurationOptions");
		writer.WriteAny(anyField);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		if (reader.LocalName == "VideoOutputConfigurationOptions" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			// A new options object comes from the factory each time, so a repeated element
			// replaces the earlier result instead of merging into it.
			videoOutputConfigurationOptionsField = reader.ReadElementObject(() => new VideoOutputConfigurationOptions());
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
