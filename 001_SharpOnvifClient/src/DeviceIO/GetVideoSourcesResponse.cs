/*
 * Holds the reply listing video source tokens as repeated Token strings, written and read in the
 * device-I/O namespace. Each array entry becomes one Token element; each matching Token read is
 * appended, and EndXmlRead calls reader.Trim on the array.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlRootAttribute("GetVideoSourcesResponse", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class GetVideoSourcesResponse : XmlContract {
    
    private string[] tokenField;
    
    [System.Xml.Serialization.XmlElementAttribute("Token", Order=0)]
    public string[] Token
    {
        get {
            return this.tokenField;
        }
        set {
            this.tokenField = value;
        }
    }

    public GetVideoSourcesResponse()
    {
    }

    public GetVideoSourcesResponse(string[] token)
    {
        this.tokenField = token;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
	{
		// With a null or empty array, no Token element is written at all.
		if (tokenField != null)
		{
			for (int __i = 0; __i < tokenField.Length; __i++)
			{
				writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Token", tokenField[__i]);
			}
		}
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			reader.Append(ref tokenField, reader.ReadElementText());
			return true;
		}
		// Elements other than a deviceIO Token are not kept, as there is no extra-element array
		// here.
		return false;
	}
	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref tokenField);
	}
}
