/*
 * Holds the reply listing video outputs as repeated VideoOutputs elements, with no extra-element
 * array. Writing emits one element per array entry; reading appends one VideoOutput per matching
 * element, and EndXmlRead calls reader.Trim on the array.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlRootAttribute("GetVideoOutputsResponse", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class GetVideoOutputsResponse : XmlContract {
    
    private VideoOutput[] videoOutputsField;
    
    [System.Xml.Serialization.XmlElementAttribute("VideoOutputs", Order=0)]
    public VideoOutput[] VideoOutputs
    {
        get {
            return this.videoOutputsField;
        }
        set {
            this.videoOutputsField = value;
        }
    }

    public GetVideoOutputsResponse()
    {
    }

    public GetVideoOutputsResponse(VideoOutput[] videoOutputs)
    {
        this.videoOutputsField = videoOutputs;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
	{
		// A null array writes nothing, and so does an empty one, since the loop then runs zero
		// times.
		if (videoOutputsField != null)
		{
			for (int __i = 0; __i < videoOutputsField.Length; __i++)
			{
				writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "VideoOutputs", videoOutputsField[__i], "http://www.onvif.org/ver10/schema", "VideoOutput");
			}
		}
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		if (reader.LocalName == "VideoOutputs" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			reader.Append(ref videoOutputsField, reader.ReadElementObject(() => new VideoOutput()));
			return true;
		}
		// Unlike the single-item responses, an element that is not a deviceIO VideoOutputs is not
		// stored here and the method reports false.
		return false;
	}
	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref videoOutputsField);
	}
}
