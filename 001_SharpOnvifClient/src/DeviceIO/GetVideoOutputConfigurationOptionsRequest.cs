/*
 * Models the request that names one video output by its token, written to and read from XML in the
 * device-I/O namespace. Writing emits the token first and any extra elements after it, in the
 * order the Order values set; ReadXmlElement routes a child element into the token or into the
 * extra-element array, and EndXmlRead passes that array to reader.Trim.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlRootAttribute("GetVideoOutputConfigurationOptions", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class GetVideoOutputConfigurationOptionsRequest : XmlContract {
    
    private string videoOutputTokenField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string VideoOutputToken
    {
        get {
            return this.videoOutputTokenField;
        }
        set {
            this.videoOutputTokenField = value;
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

    public GetVideoOutputConfigurationOptionsRequest()
    {
    }

    public GetVideoOutputConfigurationOptionsRequest(string videoOutputToken, System.Xml.XmlElement[] any)
    {
        this.videoOutputTokenField = videoOutputToken;
        this.anyField = any;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "VideoOutputToken", videoOutputTokenField);
		writer.WriteAny(anyField);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		// Both name and namespace must match: a VideoOutputToken in another namespace falls
		// through to the extra elements, and a second matching token replaces the first.
		if (reader.LocalName == "VideoOutputToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			videoOutputTokenField = reader.ReadElementText();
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
