/*
 * Holds audio clips as a sequence of AudioClipItem elements, each of them a
 * GetAudioClipsResponseItem. Writing emits one element for each array entry. Reading appends each
 * matching element to the array, which is passed to Trim once reading ends.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;


[XmlRoot("GetAudioClipsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetAudioClipsResponse : XmlContract
{	
	private GetAudioClipsResponseItem[] audioClipItemField;
	
	[XmlElement("AudioClipItem", Order = 0)]
	public GetAudioClipsResponseItem[] AudioClipItem
	{
		get
		{
			return audioClipItemField;
		}
		set
		{
			audioClipItemField = value;
		}
	}

	public GetAudioClipsResponse()
	{
	}
	
	public GetAudioClipsResponse(GetAudioClipsResponseItem[] audioClipItem)
	{
		audioClipItemField = audioClipItem;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// A null array writes no AudioClipItem elements.
		if (audioClipItemField != null)
		{
			for (int i=0;i<audioClipItemField.Length;i++)
			{
				writer.WriteElement(@"http://www.onvif.org/ver20/media/wsdl", "AudioClipItem", audioClipItemField[i], @"http://www.onvif.org/ver20/media/wsdl", "GetAudioClipsResponseItem");
			}
		}
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "AudioClipItem":
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				// Each item is appended as it is read, so the array keeps the order in which the
				// items appear in the document.
				reader.Append(ref audioClipItemField, reader.ReadElementObject(()=>new GetAudioClipsResponseItem()));
				return true;
		}
		return false;
	}
	
	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref audioClipItemField);
	}
}
