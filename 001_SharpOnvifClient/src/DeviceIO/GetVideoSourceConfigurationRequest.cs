/*
 * Models the request for a single video source configuration, keyed by the source's token, and
 * maps it to and from device-I/O XML. The token goes out before the extra elements as the Order
 * values set; on reading, ReadXmlElement keeps a matching token and appends all other children to
 * the extra-element array, which EndXmlRead passes to reader.Trim.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlRootAttribute("GetVideoSourceConfiguration", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class GetVideoSourceConfigurationRequest : XmlContract {
    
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

    public GetVideoSourceConfigurationRequest()
    {
    }

    public GetVideoSourceConfigurationRequest(string videoSourceToken, System.Xml.XmlElement[] any)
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
		// Only a VideoSourceToken in the deviceIO namespace fills the field; a same-named element
		// in another namespace becomes an extra element, and repeated tokens overwrite one
		// another.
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
