/*
 * Models the request for the options a video source's configuration may take, identified by the
 * source's token, mapped to and from device-I/O XML. The token is written before the extra
 * elements, following the Order values; ReadXmlElement puts a matching token in its field and adds
 * every other child to the extra-element array, and EndXmlRead then passes that array to
 * reader.Trim.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlRootAttribute("GetVideoSourceConfigurationOptions", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class GetVideoSourceConfigurationOptionsRequest : XmlContract {
    
    private string videoSourceTokenField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string VideoSourceToken
    {
        get {
            return this.videoSourceTokenField;
        }
        set {
            this.videoSourceTokenField = value;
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

    public GetVideoSourceConfigurationOptionsRequest()
    {
    }

    public GetVideoSourceConfigurationOptionsRequest(string videoSourceToken, System.Xml.XmlElement[] any)
    {
        this.videoSourceTokenField = videoSourceToken;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "VideoSourceToken", videoSourceTokenField);
		writer.WriteAny(anyField);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		// A token element from a different namespace does not count and goes into the extra
		// elements; if two matching tokens arrive, the last one wins.
		if (reader.LocalName == "VideoSourceToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			videoSourceTokenField = reader.ReadElementText();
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
