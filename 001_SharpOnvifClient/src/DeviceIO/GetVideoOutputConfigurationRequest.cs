/*
 * Models the request for one video output's current configuration, keyed by that output's token,
 * and converts it to and from device-I/O XML. Output order is token then extra elements, as the
 * Order values require; ReadXmlElement stores a matching token and appends every other child to
 * the extra-element array, which EndXmlRead hands to reader.Trim.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlRootAttribute("GetVideoOutputConfiguration", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class GetVideoOutputConfigurationRequest : XmlContract {
    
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

    public GetVideoOutputConfigurationRequest()
    {
    }

    public GetVideoOutputConfigurationRequest(string videoOutputToken, System.Xml.XmlElement[] any)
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
		// Matching needs both the local name and the namespace; any mismatch, even with the right
		// name, lands in the extra elements, and a later token overwrites an earlier one.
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
